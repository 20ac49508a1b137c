using UnityEngine;
using UnityEngine.UI;

public class GameMaster : MonoBehaviour
{
    static public GameMaster gm;
    public Text countText;
    public int count;
    // Start is called before the first frame update
    void Awake()
    {
        // A single static instance; the last GameMaster to wake wins.
        gm = this;
        // This also adds 100, so the score starts at 100, not 0.
        setCountText();

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void setCountText()
    {
        // Each call adds a fixed 100 points before showing the score.
        count += 100;
        countText.text = " "+count;
    }
}
