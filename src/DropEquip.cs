/*
 * Drop that collects itself 10 seconds after Start unless it is clicked first.
 */
using UnityEngine;
using UnityEngine.UI;
using LanlaVan.Utils;

public class DropEquip : Drop
{

    protected override int time
    {
        get { return 10; }
    }

}
