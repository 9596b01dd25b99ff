/*
 * Sets SE.defense's ice from a K value of 5 per level, with baseValueMax 2000, and its defense to
 * 20 plus 2 per level.
 */
using UnityEngine;

public class Skill_P10016 : Skill
{
    public static string Name => "防御（冰）";

    public override string valueTips => SE.defense.tip ?? "";

    protected override void PropertyHandle()
    {
        K("ice").baseValue = level * 5;
        K("ice").baseValueMax = 2000f;
        SE.defense.defense = level * 2 + 20;
        SE.defense.ice = K("ice").value;
        SE.defense.Use();
    }

}
