/*
 * Adds 1 to battlePetCount at every level, the same effect as S3100001.
 */
using UnityEngine;

public class Skill_S3100002 : Skill
{
    public static string Name => "宠物铭牌";
    public override string valueTips => "可出战宠物数量加1";

    protected override void PropertyHandle()
    {
        this.SetRoleProperty("battlePetCount", 1, false);
    }
}
