/*
 * Extends the spray-fire skill so that each body hit by the main spray can trigger a fire blast,
 * and widens the unit list and the tip. PropertyHandle runs the base setup first, then configures
 * SE.fireBlast from its own keyed values.
 */
using System.Collections.Generic;

public class Skill_C008002: Skill_C008001
{
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C008002_Name");}} 
    #region 动态Tip
    public override string valueTips { 
        get{
            return Extension.L("Skill_C008002_Tip" , new string[]{
                    base.valueTips,
                    Extension.T(Extension.P(K("blastPr").value)),
                    SE.fireBlast.tip,
                });
            
        }
    }

    #endregion 动态Tip
    #endregion 技能描述

    #region 使用单位仓库
    protected override List<string> unitStorehouse {
        get {
            var list = new List<string>();
            list.Add("U008000");
            list.Add("U008001");
            list.Add("U008002");
            list.Add("U008003");
            list.Add("U008004");
            list.Add("U008005");
            return list;
        }
    } 
    #endregion 使用单位仓库

    #region 技能属性
    protected override void PropertyHandle() {
        base.PropertyHandle();
        /*** 属性表 User_Skill__SkillPropertyData ***/
        K("blastEffect").baseValue = level*0.1f+0.1f;
        K("blastTime").baseValue = 3f;
        K("blastPr").baseValue = 0.15f;
        K("blastAttack").baseValue = 0f;
        SE.fireBlast.Init(K("blastAttack").value,K("blastTime").value,K("blastEffect").value,0.5f);
        SE.fireBlast.SetResistance(K("reduceResistance").value);
    }
    #endregion 技能属性

    #region 技能核心代码块
    protected override void SprayFireyHit(Body body)
    {
        // Gated by Extension.R on "blastPr" (0.15 here), checked separately on every hit callback.
        if(Extension.R(K("blastPr").value))
        {
            SE.fireBlast.Use(body);
        }
    }

    #endregion 技能核心代码块
}
