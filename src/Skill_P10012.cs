/*
 * Sets SE.defense's dodge from a K value of 0.1 plus 0.01 per level, with baseValueMax 0.5, and
 * its defense to 10 plus 10 per level.
 */
using UnityEngine;

public class Skill_P10012 : Skill
{
    public static string Name => "防御2";

    public override string valueTips => SE.defense.tip ?? "";

    protected override void PropertyHandle()
    {
        K("dodge").baseValue = level * 0.01f + 0.1f;
        K("dodge").baseValueMax = 0.5f;
        SE.defense.dodge = K("dodge").value;
        SE.defense.defense = level * 10 + 10;
        SE.defense.Use();
    }

}
