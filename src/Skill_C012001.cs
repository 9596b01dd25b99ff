/*
 * Throws a fireball at a random body in bodyList when attacking, and explodes it where it lands.
 * PropertyHandle sets cooldown, circle and boom values. OnAttackBefore calls Use, and UseHandle
 * sends SE.circle from the caster's effect point toward the chosen target. Its callback fires
 * SE.boom at data.targetPoint.
 */
using System.Collections.Generic;

public class Skill_C012001 : Skill
{
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C012001_Name");}} 
    #region 动态Tip
    public override string valueTips { 
        get{
            return Extension.L("Skill_C012001_Tip" , new string[]{
                    SN(Extension.P(K(K_AttackBeforePR).value)),
                    Extension.T(K("interval1").value),
                    Extension.T(Extension.P(K("attack1").value)),
                    hurtElement.E,
                    Extension.T(Extension.P(K("boomAttack").value)),
                    hurtElement.E,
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
            list.Add("U012000");
            list.Add("U012001");
            list.Add("U012002");
            list.Add("U012003");
            list.Add("U012004");
            return list;
        }
    } 
    #endregion 使用单位仓库

    #region 技能属性
    protected override void PropertyHandle() {
        /*** 属性表 User_Skill__SkillPropertyData ***/
        K(K_Cooldown).baseValue = 13f;
        K(K_AttackBeforePR).baseValue = 0.1f;
        K("radius1").baseValue = 8f;
        K("interval1").baseValue = 1f;
        K("continueTime1").baseValue = 4f;
        K("attack1").baseValue = level*0.05f+0.25f;
        // Example: at level 4 this gives 1.2 for the landing explosion, against 0.45 for the
        // circle's "attack1".
        K("boomAttack").baseValue = 1 + level*0.05f;
        SE.circle.Init(K("radius1").value,K("continueTime1").value,K("interval1").value,K("attack1").value);
        SE.circle.effectObject = Effect.FireBall;
        // Boom radius is a fixed 4 and both critical values are 0, not taken from keyed values.
        SE.boom.Init(4f,K("boomAttack").value,0,0);
        SE.boom.effectObject = Effect.FireBoom5_2;
    }

    #endregion 技能属性

    #region 技能核心代码块
    protected override void OnAttackBefore(){
        Use();
    }

    protected override void UseHandle(){
        // With no bodies there is no target, so nothing is thrown.
        if(bodyList.Count == 0){
            return;
        }
        // Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
        // Count-1. The callback receives the effector data and explodes at its targetPoint.
        SE.circle.Use(bodyList[UnityEngine.Random.Range(0,bodyList.Count)].effectPoint,role.mainBody.effectPoint,36f,(Assets.Scripts.Manager.Skill.Effector.CircleSkillEffectorData data)=>{
            SE.boom.Use(data.targetPoint);
        });
    }
    #endregion 技能核心代码块
}
