/*
 * Runs three LuckDraw reels, started by StartRoll or the S key, and collects the color each one
 * reports.
 */
using UnityEngine;

public class Roll : MonoBehaviour
{
    public LuckDraw roll1, roll2, roll3;
    public int count = 50;

    Color c1, c2, c3;

    public delegate void delegatePrize(int value);
    public event delegatePrize eventPrize;

    void Start()
    {
        roll1.eventColor += RunOver1;
        roll2.eventColor += RunOver2;
        roll3.eventColor += RunOver3;
    }

    public void RunOver1(Color c)
    {
        c1 = c;
    }

    public void RunOver2(Color c)
    {
        c2 = c;
    }

    public void RunOver3(Color c)
    {
        c3 = c;
        // Colors are compared when the third reel reports. If all three match, eventPrize is
        // raised with 50, count goes back to 50, and 50 balls are spawned under this object's
        // parent.
        if (c1 == c2 && c2 == c3)
        {
            eventPrize(50);
            count = 50;
            for (int i = 0; i < 50; i++)
            {
                Instantiate(Resources.Load("Ball/BallPfb"), transform.position, transform.rotation, transform.parent);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.S))
        {
            // Each reel gets its own value: 0.3, 0.8 and 1.3.
            roll1.Begin(0.3f);
            roll2.Begin(0.8f);
            roll3.Begin(1.3f);
        }
    }

    public void StartRoll()
    {
        roll1.Begin(0.3f);
        roll2.Begin(0.8f);
        roll3.Begin(1.3f);
    }
}
