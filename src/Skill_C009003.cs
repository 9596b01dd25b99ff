/// <summary>
/// Split tier that adds criticals (0.3 chance value, 0.5 damage value) to each projectile and lets
/// a hit trigger a fire blast. PropertyHandle re-Inits SE.split after the critical values change,
/// then sets up SE.fireBlast. SplitHit gates the blast on "blastPr" for each hit body.
/// </summary>
public class Skill_C009003: Skill_C009011 {
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C009003_Name");}} 
    #region 动态Tip
    public override string valueTips { 
    get{
                return Extension.L("Skill_C009003_Tip" , new string[]{base.valueTips,
                    Extension.T(Extension.P(K("blastPr").value)),
                    SE.fireBlast.tip,
                });
    }
    }

    #endregion

    #endregion 技能描述

    #region 技能属性
    protected override void PropertyHandle() {
    base.PropertyHandle();
    /*** 属性表 User_Skill__SkillPropertyData ***/
    K("criticalChance1").baseValue = 0.3f;
    K("criticalDamage1").baseValue = 0.5f;
    SE.split.Init((int)K("count1").value,K("attack1").value,K("criticalChance1").value,K("criticalDamage1").value,(int)K("life1").value);
    // Example: at level 2 this gives 1.2, passed as fireBlast's third argument; the trailing 0.5
    // is fixed.
    K("blastEffect").baseValue = level*0.1f+1f;
    K("blastTime").baseValue = 3f;
    K("blastPr").baseValue = 0.15f;
    K("blastAttack").baseValue = 0f;
        SE.fireBlast.Init(K("blastAttack").value,K("blastTime").value,K("blastEffect").value,0.5f);
    }
    #endregion 技能属性
    #region 技能核心代码块
    protected override void SplitHit(Body body)
    {
        if(Extension.R(K("blastPr").value))
        {
            SE.fireBlast.Use(body);
        }
    }

    #endregion 技能核心代码块
}
