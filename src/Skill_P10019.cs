/*
 * Sets SE.attack's attack to 0.2 per level and its ballLife from a K value of 1 plus 0.1 per level
 * with baseValueMax 5, then calls Use.
 */
using UnityEngine;

public class Skill_P10019 : Skill
{
    public static string Name => "坚韧";

    public override string valueTips => SE.attack.tip ?? "";

    protected override void PropertyHandle()
    {
        K("ballLife").baseValue = level * 0.1f + 1f;
        K("ballLife").baseValueMax = 5;
        SE.attack.attack = level * 0.2f;
        SE.attack.ballLife = K("ballLife").value;
        SE.attack.Use();
    }

}
