/*
 * Drops a damaging frost circle on the caster when attacking. OnAttackBefore calls Use, and
 * UseHandle places SE.circle at the caster's effect point. Each body the circle hits gets a Buff
 * with SetFrost through CircleHit. Loop moves every live circle prop downward on each call. Later
 * tiers run this setup first, then re-Init the circle with a wider radius and stronger attack.
 */
using System.Collections.Generic;
using UnityEngine;

public class Skill_C011001 : Skill
{
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C011001_Name");}} 
    #region 动态Tip
    public override string valueTips { 
        get{
            return Extension.L("Skill_C011001_Tip" , new string[]{
                    SN(Extension.P(K(K_AttackBeforePR).value)),
                    SE.circle.tip,
                    cooldownTip,
                });
            
        }
    }

    #endregion 动态Tip
    #endregion 技能描述

    #region 使用单位仓库
    protected override List<string> unitStorehouse {
        get {
            var list = new List<string>();
            list.Add("U011000");
            list.Add("U011001");
            list.Add("U011002");
            list.Add("U011003");
            list.Add("U011004");
            return list;
        }
    } 
    #endregion 使用单位仓库

    #region 技能属性
    protected override void PropertyHandle() {
        /*** 属性表 User_Skill__SkillPropertyData ***/
        K(K_Cooldown).baseValue = 6f;
        K(K_AttackBeforePR).baseValue = 0.2f;
        K("attack1").baseValue = level*0.05f+0.6f;
        K("radius1").baseValue = 6f;
        K("interval1").baseValue = 0.3f;
        K("continueTime1").baseValue = 8f;
        // "frost" and "time" are read inside CircleHit, not passed to Init, so later tiers can
        // change them without re-initialising the circle.
        K("frost").baseValue = 0.4f;
        K("time").baseValue = 2f;
        SE.circle.Init(K("radius1").value,K("continueTime1").value,K("interval1").value,K("attack1").value);
        SE.circle.onHitBody = CircleHit;
        SE.circle.effectObject = Effect.IceBigBall;
    }
    #endregion 技能属性

    #region 技能核心代码块
    protected override void OnAttackBefore()
    {
        Use();
    }
    protected override void UseHandle(){
        SE.circle.Use(role.mainBody.effectPoint);
    }
    /// <summary>
    /// The frost lasts "time", 2 seconds as in C011002; later tiers lengthen it.
    /// </summary>
    protected virtual void CircleHit(Body body){
        Buff buff = new Buff(this,K("time").value);
        buff.SetFrost(K("frost").value);
        body.buffController.AddBuff(buff);
    }
    /// <summary>
    /// Lowers each prop by 0.8 on y per call, keeping x and z. It is skipped while SE.circle is
    /// null.
    /// </summary>
    protected override void Loop() {
        if(SE.circle!=null){
            foreach(GameProp prop in SE.circle.propList){
                prop.transform.position = new Vector3(prop.transform.position.x,prop.transform.position.y-0.8f,prop.transform.position.z);
            }
        }
    }

    #endregion 技能核心代码块
}
