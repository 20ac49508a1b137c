using UnityEngine;

public class PlayerManager : MonoBehaviour
{
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // All four keys are checked in order, so with several held the last one wins, up being
        // strongest.
        if(Input.GetKey(KeyCode.DownArrow))
        {
            anim.SetFloat("State", 100);
        }

        if(Input.GetKey(KeyCode.LeftArrow))
        {
            anim.SetFloat("State", 200);
        }

        if(Input.GetKey(KeyCode.RightArrow))
        {
            anim.SetFloat("State", 300);
        }

        if(Input.GetKey(KeyCode.UpArrow))
        {
            anim.SetFloat("State", 0);
        }
    }
}
