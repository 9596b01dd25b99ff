/*
 * The pr base stays 0.1 at every level, while mp is 2 per level, so level 3 gives 6.
 */
using UnityEngine;
//魔晶
//魔粹-魔晶等级3：附魔随机10%：魔法回复2 
public class Skill_U001003 : Skill
{
    public override string valueTips { get { return U("球击中有概" + SN(P(K("pr").value)) + "概率回复魔法" + SN(K("mp").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        K("pr").baseValue = 0.1f;
        K("mp").baseValue = level * 2;
    }
    protected override void OnAttackHit(HurtData data)
    {
        // Only a hit that passes the check on pr adds mp to the role's current mp.
        if (R(K("pr").value))
        {
            role.mpController.mp += K("mp").value;
        }
    }
}
