/*
 * The first time a Player-tagged collider enters its trigger, it swaps the sprite to BlueBall and
 * adds 100 to the shared score through GameMaster.gm.
 */
using UnityEngine;

public class MarkController : MonoBehaviour
{
    public Sprite WhiteBall, BlueBall, RedBall;
    SpriteRenderer markSpriteRenderer;
    public bool markReached;
    int Count;
    // Start is called before the first frame update
    void Start()
    {
        markSpriteRenderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {       

        if (other.tag == "Player")
        {
            print("hit");
            // The flag stays set, so later entries are ignored and the mark scores only once.
            if (markReached== true)
            {
               
                return;
            }

            markSpriteRenderer.sprite = BlueBall;
            
            markReached = true;
            GameMaster.gm.setCountText();
        }
    }
}
