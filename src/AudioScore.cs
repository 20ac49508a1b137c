using UnityEngine;

public class AudioScore : MonoBehaviour
{
    // Start is called before the first frame update
    public AudioClip Points;
    void Start()
    {
        GetComponent<AudioSource>().playOnAwake = false;
        // The clip is assigned here and played on each 2D collision, through the parameterless
        // OnCollisionEnter2D.
        GetComponent<AudioSource>().clip = Points;
    }

    private void OnCollisionEnter2D()
    {
        GetComponent<AudioSource>().Play();
    }
   
}
