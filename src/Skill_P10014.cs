/*
 * Sets SE.defense's physical from a K value of 5 per level, with baseValueMax 2000, and its
 * defense to 20 plus 2 per level, then calls Use.
 */
using UnityEngine;

public class Skill_P10014 : Skill
{
    public static string Name => "防御（土）";

    public override string valueTips => SE.defense.tip ?? "";

    protected override void PropertyHandle()
    {
        K("physical").baseValue = level * 5;
        K("physical").baseValueMax = 2000f;
        SE.defense.defense = level * 2 + 20;
        SE.defense.physical = K("physical").value;
        SE.defense.Use();
    }

}
