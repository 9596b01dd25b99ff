/// <summary>
/// Split tier with four projectiles instead of three, where a hit can trigger a thunder blast.
/// SE.split is re-initialised after "count1" changes, since the base call used the old count.
/// SE.thunderBlast takes only "blastAttack" and "blastTime".
/// </summary>
public class Skill_C009004: Skill_C009011 {
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C009004_Name");}} 
    #region 动态Tip
    public override string valueTips { 
    get{
                return Extension.L("Skill_C009004_Tip" , new string[]{base.valueTips,
                    Extension.T(Extension.P(K("blastPr").value)),
                    SE.thunderBlast.tip,
                });
    }
    }

    #endregion

    #endregion 技能描述

    #region 技能属性
    protected override void PropertyHandle() {
    base.PropertyHandle();
    /*** 属性表 User_Skill__SkillPropertyData ***/
    K("count1").baseValue = 4;
        SE.split.Init((int)K("count1").value,K("attack1").value,K("criticalChance1").value,K("criticalDamage1").value,(int)K("life1").value);
    K("blastTime").baseValue = 3f;
    K("blastPr").baseValue = 0.15f;
    K("blastAttack").baseValue = 0f;
        SE.thunderBlast.Init(K("blastAttack").value,K("blastTime").value);
    }
    #endregion 技能属性
    #region 技能核心代码块
    protected override void SplitHit(Body body)
    {
        if(Extension.R(K("blastPr").value))
        {
            // Checked separately for each hit body against "blastPr", which is 0.15 here.
            SE.thunderBlast.Use(body);
        }
    }

    #endregion 技能核心代码块
}
