using UnityEngine;

public class KillPlayer : MonoBehaviour
{
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = this.GetComponent<Animator>();    
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D Collision)
    {
        if(Collision.gameObject.tag == "Enemy")
        {
            // The player is sent back to the menu in the same call, so this state may never show.
            anim.SetFloat("State", 400);
            // Loads by scene name, so "MainMenu" must be in the build.
            Application.LoadLevel("MainMenu");

        }    
    }
}
