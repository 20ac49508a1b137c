using UnityEngine;

public class CameraController : MonoBehaviour
{
    public GameObject player;
    // Start is called before the first frame update
    private Vector3 offset;
    void Start()
    {
        // The offset is fixed once at start, so moving the camera in the editor later has no
        // effect.
        offset = transform.position - player.transform.position;
    }

    void LateUpdate()
    {
        // Running in LateUpdate follows the player after its movement for this frame.
        transform.position = player.transform.position + offset;
    }
}
