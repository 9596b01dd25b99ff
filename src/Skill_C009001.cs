/*
 * Launches SE.split when the owner is injured, gated on "injuredPr", and also when a pet is hurt
 * if "pet" is at least 1. PropertyHandle sets the keyed values and initialises SE.split with them,
 * the ball type and the SplitHit hook. Subclasses re-Init SE.split after changing count, criticals
 * or life, and override SplitHit to add blasts.
 */
using System.Collections.Generic;

public class Skill_C009001 : Skill
{
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C009001_Name");}} 
    #region 动态Tip
    public override string valueTips { 
        get{
            return Extension.L("Skill_C009001_Tip" , new string[]{
                    SN(Extension.P(K("injuredPr").value)),
                    SE.split.tip,
                });
            
        }
    }

    #endregion 动态Tip
    #endregion 技能描述

    #region 使用单位仓库
    protected override List<string> unitStorehouse {
        get {
            var list = new List<string>();
            list.Add("U009000");
            list.Add("U009001");
            list.Add("U009002");
            list.Add("U009003");
            list.Add("U009004");
            list.Add("U009005");
            return list;
        }
    } 
    #endregion 使用单位仓库

    #region 技能属性
    protected override void PropertyHandle() {
        /*** 属性表 User_Skill__SkillPropertyData ***/
        K("injuredPr").baseValue = 0.2f;
        K("count1").baseValue = 3;
        // Example: at level 3 this gives 3*0.2+1 = 1.6.
        K("attack1").baseValue = level*0.2f+1f;
        K("criticalChance1").baseValue = 0f;
        K("criticalDamage1").baseValue = 0f;
        K("life1").baseValue = 1;
        K("pet").baseValue = 0f;
        // "count1" and "life1" are cast to int, so any fraction is dropped.
        SE.split.Init((int)K("count1").value,K("attack1").value,K("criticalChance1").value,K("criticalDamage1").value,(int)K("life1").value);
        SE.split.effectObject = BallType.SKILL2001;
        SE.split.onHitBody = SplitHit;
    }
    #endregion 技能属性

    #region 技能核心代码块
    protected override void OnInjuredSelf(HurtData data){
        if(Extension.R(K("injuredPr").value)){
            SE.split.Use(MissionManager.GetShootPoint(role));
        }
    }
    protected override void OnHurtPet(HurtData data){
        // Requires "pet" at 1 or more, which this class leaves at 0. The shot starts from the hurt
        // pet's role rather than from the owner's.
        if(K("pet").value>=1 && Extension.R(K("injuredPr").value)){
            SE.split.Use(MissionManager.GetShootPoint(data.sufferBody.role));
        }
    }
    protected virtual void SplitHit(Body body){
    
    }

    #endregion 技能核心代码块
}
