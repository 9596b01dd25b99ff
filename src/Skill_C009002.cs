/// <summary>
/// Split tier that gives each projectile a "life1" of 3 and lets a hit trigger an ice blast. It
/// builds on C009011, re-Inits SE.split after changing "life1", and sets up SE.iceBlast with a
/// blast effect of -0.5. SplitHit gates the blast on "blastPr" for each hit body.
/// </summary>
public class Skill_C009002: Skill_C009011 {
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C009002_Name");}} 
    #region 动态Tip
    public override string valueTips { 
    get{
                return Extension.L("Skill_C009002_Tip" , new string[]{base.valueTips,
                    Extension.T(Extension.P(K("blastPr").value)),
                    SE.iceBlast.tip,
                });
    }
    }

    #endregion

    #endregion 技能描述

    #region 技能属性
    protected override void PropertyHandle() {
    base.PropertyHandle();
    /*** 属性表 User_Skill__SkillPropertyData ***/
    K("life1").baseValue = 3;
        SE.split.Init((int)K("count1").value,K("attack1").value,K("criticalChance1").value,K("criticalDamage1").value,(int)K("life1").value);
        K("blastEffect").baseValue = -0.5f;
        K("blastTime").baseValue = 3f;
        K("blastPr").baseValue = 0.15f;
        K("blastAttack").baseValue = 0f;
        SE.iceBlast.Init(K("blastAttack").value,K("blastTime").value,K("blastEffect").value);
        // Takes its value from "blastEffectPr", which this class does not assign.
        SE.iceBlast.SetFrozen(K("blastEffectPr").value);
    }
    #endregion 技能属性
    #region 技能核心代码块
    protected override void SplitHit(Body body)
    {
        if(Extension.R(K("blastPr").value))
        {
            SE.iceBlast.Use(body);
        }
    }

    #endregion 技能核心代码块
}
