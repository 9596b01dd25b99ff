/// <summary>
/// Top spray-fire tier. It raises "attack1" to level*0.05+0.65, re-Inits SE.sprayFire with it, and
/// sets "pet" to 1 so OnAttackBefore also sprays once from a random surviving ally.
/// </summary>
public class Skill_C008004: Skill_C008003 {
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C008004_Name");}} 
    #region 动态Tip
    public override string valueTips { 
    get{
                return Extension.L("Skill_C008004_Tip" , new string[]{base.valueTips,
                });
    }
    }

    #endregion

    #endregion 技能描述

    #region 技能属性
    protected override void PropertyHandle() {
    base.PropertyHandle();
    /*** 属性表 User_Skill__SkillPropertyData ***/
    K("attack1").baseValue = level*0.05f+0.65f;
    K("time1").baseValue = 1f;
    K("interval1").baseValue = 0.2f;
    SE.sprayFire.Init(K("attack1").value,K("time1").value,K("interval1").value);
        // Only read as the loop bound in OnAttackBefore, so setting it after the Init is enough.
        K("pet").baseValue = 1f;
    }
    #endregion 技能属性
}
