/*
 * Sets SE.defense's maxHP to 0.5 plus 0.25 per level, so level 2 gives 1, then calls Use.
 */
using UnityEngine;

public class Skill_P10018 : Skill
{
    public static string Name => "防御（活力）";

    public override string valueTips => SE.defense.tip ?? "";

    protected override void PropertyHandle()
    {
        SE.defense.maxHP = 0.25f * level + 0.5f;
        SE.defense.Use();
    }

}
