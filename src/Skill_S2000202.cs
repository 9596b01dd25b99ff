/*
 * Tip-only piece counted by S2000201 toward granting S2000209.
 */
using UnityEngine;

public class Skill_S2000202 : Skill
{
    public static string Name => "麦克风";

    public override string valueTips => $"百万级声卡，让你自带电音";
}
