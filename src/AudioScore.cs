using UnityEngine;

public class AudioScore : MonoBehaviour
{
    // Start is called before the first frame update
    public AudioClip Points;
    void Start()
    {
        GetComponent<AudioSource>().playOnAwake = false;
        // The clip is assigned here and played on each 3D collision; 2D colliders never raise this
        // parameterless OnCollisionEnter.
        GetComponent<AudioSource>().clip = Points;
    }

    private void OnCollisionEnter()
    {
        GetComponent<AudioSource>().Play();
    }
   
}
