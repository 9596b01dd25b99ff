/*
 * Upgrades the retaliation skill. It raises max HP through SetRoleProperty and enables the
 * large-hit and heal branches of OnInjuredSelf. It runs the base setup first, then overwrites
 * "prkill" (0.15), "hp" (0.1) and "hppr" (1). The tip shows these alongside the base tip.
 */
using System.Collections.Generic;

public class Skill_C009101: Skill_C009100 {
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C009101_Name");}} 
    #region 动态Tip
    public override string valueTips { 
        get{
            return Extension.L("Skill_C009101_Tip" , new string[]{base.valueTips,
                    Extension.T(Extension.P(K("hp").value)),
                    Extension.T(Extension.P(K("prkill").value)),
                    Extension.T(Extension.P(K("maxHP").value)),
                });
            
        }
    }

    #endregion 动态Tip
    #endregion 技能描述

    #region 使用单位仓库
    protected override List<string> unitStorehouse {
        get {
            var list = new List<string>();
            list.Add("U009100");
            list.Add("U009101");
            list.Add("U009102");
            list.Add("U009103");
            list.Add("U009104");
            return list;
        }
    } 
    #endregion 使用单位仓库

    #region 技能属性
    protected override void PropertyHandle() {
        base.PropertyHandle();
        /*** 属性表 User_Skill__SkillPropertyData ***/
        SetRoleProperty("maxHP",level*0.05f+0.2f,true);
        K("prkill").baseValue = 0.15f;
        K("hp").baseValue = 0.1f;
        K("hppr").baseValue = 1f;
    }

    #endregion 技能属性
}
