/// <summary>
/// Upgrade tier that only replaces the "attack1" formula with level*0.05+0.45 (0.55 at level 2). It
/// then re-Inits SE.sprayFire, because the base call had already initialised it with the older
/// formula.
/// </summary>
public class Skill_C008003: Skill_C008002 {
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C008003_Name");}} 
    #endregion 技能描述

    #region 技能属性
    protected override void PropertyHandle() {
        base.PropertyHandle();
        /*** 属性表 User_Skill__SkillPropertyData ***/
        K("attack1").baseValue = level*0.05f+0.45f;
        K("time1").baseValue = 1f;
        K("interval1").baseValue = 0.2f;
        SE.sprayFire.Init(K("attack1").value,K("time1").value,K("interval1").value);
    }
    #endregion 技能属性
}
