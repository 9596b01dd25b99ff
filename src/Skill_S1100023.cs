/*
 * Only a name and tip; one of the pieces S1100021 checks before adding S1100025.
 */
using UnityEngine;

public class Skill_S1100023 : Skill
{
    public static string Name => "一条3";

    public override string valueTips => $"小鸡一条，好像没有什么用";
}
