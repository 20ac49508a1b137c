/*
 * Starts the body moving sideways at 10 units per second. On each collision with one of four
 * walls, found by name, it sets a new horizontal speed and a vertical speed taken from its
 * distance to that wall.
 */
using UnityEngine;

public class EnemyMovement : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The integer Range leaves out its maximum, so rand is 0 or 1, a coin flip between left
        // and right.
        int rand = Random.Range(0, 2);
        if (rand == 0)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(-10, 0);
        }
        else if(rand==1)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(10, 0);
        }
    }

   // Update is called once per frame
    void Update() { 
        
    
    }

    void OnCollisionEnter2D(Collision2D hit)       
    {
        float distanceX = transform.position.x - GameObject.Find("wall").transform.position.x;
        float distanceX2 = transform.position.x - GameObject.Find("wall2").transform.position.x;
        float distanceY = transform.position.y - GameObject.Find("wall3").transform.position.y;
        float distanceY2 = transform.position.y - GameObject.Find("wall4").transform.position.y;

        // Example: at x = 3, hitting a wall at x = -5, distanceX is 8, so the velocity becomes
        // (10, 16).
        if (hit.gameObject.name== "wall")
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(10, distanceX*2);
        }

        if (hit.gameObject.name == "wall2")
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(-10, distanceX2*2);
        }

        if (hit.gameObject.name == "wall3")
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(10, distanceY*2);
        }

        if (hit.gameObject.name == "wall4")
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(-10, distanceY2*2);
        }
    }
}
