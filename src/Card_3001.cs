/*
 * A card that grants one random equipment item; the int Random.Range(1,4) passes 1, 2 or 3 as the
 * first argument.
 */
using UnityEngine;

public class Card_3001 : Card
{
    protected override void PropertyHandle()
    {
        name = "获得装备";
        explain = "随机获得一件装备";

        SetCardCommand(new GetEquipCardCommand(Random.Range(1,4), 1));
    }
}
