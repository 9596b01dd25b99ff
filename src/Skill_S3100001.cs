/*
 * Raises battlePetCount by 1 whatever the level; S3100002 does the same.
 */
using UnityEngine;

public class Skill_S3100001 : Skill
{

    public static string Name => "宠物铭牌";

    public override string valueTips => "可出战宠物数量加1";

    protected override void PropertyHandle()
    {
        this.SetRoleProperty("battlePetCount", 1, false);
    }

}
