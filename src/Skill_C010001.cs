/*
 * Sets off SE.boom at the struck body's effect point whenever OnAttackHit runs. PropertyHandle
 * marks the skill physical, sets the boom radius, attack and critical values, and initialises
 * SE.boom; the tip shows the K_AttackHitPR value. C010101 replaces the boom values, and its
 * children attach per-body blasts through SE.boom.onHitBodys.
 */
using System.Collections.Generic;

public class Skill_C010001 : Skill
{
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C010001_Name");}} 
    #region 动态Tip
    public override string valueTips { 
        get{
            return Extension.L("Skill_C010001_Tip" , new string[]{
                    SN(Extension.P(K(K_AttackHitPR).value)),
                    SE.boom.tip,
                });
            
        }
    }

    #endregion 动态Tip
    #endregion 技能描述

    #region 使用单位仓库
    protected override List<string> unitStorehouse {
        get {
            var list = new List<string>();
            list.Add("U010000");
            list.Add("U010001");
            list.Add("U010002");
            list.Add("U010003");
            list.Add("U010004");
            return list;
        }
    } 
    #endregion 使用单位仓库

    #region 技能属性
    protected override void PropertyHandle() {
        physical = 1;
        /*** 属性表 User_Skill__SkillPropertyData ***/
        K(K_AttackHitPR).baseValue = 0.1f;
        K("boomRadius").baseValue = 2f;
        // Example: at level 4 this gives 4*0.05+0.5 = 0.7.
        K("boomAttack").baseValue = this.level*0.05f+0.5f;
        K("criticalChance").baseValue = 0f;
        K("criticalDamage").baseValue = 0f;
        SE.boom.Init(K("boomRadius").value,K("boomAttack").value,K("criticalChance").value,K("criticalDamage").value);
    }

    #endregion 技能属性

    #region 技能核心代码块
    protected override void OnAttackHit(HurtData data){
        SE.boom.Use(data.sufferBody.effectPoint);
    }
    #endregion 技能核心代码块
}
