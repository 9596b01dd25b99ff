/*
 * Tip-only piece that S2000001 needs, with S2000003 and S2000004, to grant S2000009.
 */
using UnityEngine;

public class Skill_S2000002 : Skill
{
    public static string Name => "鼠标";

    public override string valueTips => $"一个普通的鼠标，没有键盘是不行的";
}
