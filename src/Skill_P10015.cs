/*
 * Sets SE.defense's fire from a K value of 5 per level, with baseValueMax 2000, and its defense to
 * 20 plus 2 per level.
 */
using UnityEngine;

public class Skill_P10015 : Skill
{
    public static string Name => "防御（火）";

    public override string valueTips => SE.defense.tip ?? "";

    protected override void PropertyHandle()
    {
        K("fire").baseValue = level * 5;
        K("fire").baseValueMax = 2000f;
        SE.defense.defense = level * 2 + 20;
        SE.defense.fire = K("fire").value;
        SE.defense.Use();
    }

}
