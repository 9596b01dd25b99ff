/*
 * PropertyHandle is empty, so this skill sets no role property or base value of its own.
 */
using UnityEngine;
//性质-宠物技能高星级概率增加
public class Skill_L40010 : Skill
{
    public static new string Name { get { return "宠物技能高星级概率增加"; } }
    public override string valueTips { get { return "宠物技能高星级概率增加" + T(K("injuryShieldMax").value); } }
    protected override void PropertyHandle()
    {
    }
}
