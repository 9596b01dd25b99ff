/*
 * Tip-only piece; S2000001 needs exactly one of it before adding S2000009.
 */
using UnityEngine;

public class Skill_S2000003 : Skill
{
    public static string Name => "网线";

    public override string valueTips => $"你现在可以上网了";
}
