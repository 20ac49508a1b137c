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
        // The score is shown as it stands, so it starts at 0.
        countText.text = " "+count;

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
