/*
 * Drop that is collected automatically after 10 seconds if nobody clicks it sooner.
 */
using UnityEngine;

public class DropMP : Drop
{

    protected override int time
    {
        get { return 10; }
    }

}
