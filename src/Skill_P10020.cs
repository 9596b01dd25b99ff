/*
 * Initializes SE.treatment with 0.2 per level and then applies it with Use. The tip comes from
 * SE.treatment.
 */
using UnityEngine;

public class Skill_P10020 : Skill
{
    public static string Name => "强化治疗";

    public override string valueTips => SE.treatment.tip ?? "";

    protected override void PropertyHandle()
    {
        SE.treatment.Init(level * 0.2f);
        SE.treatment.Use();
    }

}
