/*
 * Sets SE.defense's thunder from a K value of 5 per level, with baseValueMax 2000, and its defense
 * to 20 plus 2 per level.
 */
using UnityEngine;

public class Skill_P10017 : Skill
{
    public static string Name => "防御（雷）";

    public override string valueTips => SE.defense.tip ?? "";

    protected override void PropertyHandle()
    {
        K("thunder").baseValue = level * 5;
        K("thunder").baseValueMax = 2000f;
        SE.defense.defense = level * 2 + 20;
        SE.defense.thunder = K("thunder").value;
        SE.defense.Use();
    }

}
