/*
 * Tip-only piece, the third that S2000001 checks before granting S2000009.
 */
using UnityEngine;

public class Skill_S2000004 : Skill
{
    public static string Name => "主机";

    public override string valueTips => $"接上鼠标键盘，插上网线，你将所向披靡";
}
