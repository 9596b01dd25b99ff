/// <summary>
/// Circle tier that raises attack to level*0.2+0.75 (1.15 at level 2) and stretches both buffs to
/// 2.3. Radius, interval and duration repeat C011002's values.
/// </summary>
public class Skill_C011003: Skill_C011002 {
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C011003_Name");}} 
    #endregion 技能描述

    #region 技能属性
    protected override void PropertyHandle() {
        base.PropertyHandle();
        /*** 属性表 User_Skill__SkillPropertyData ***/
        K("attack1").baseValue = level*0.2f+0.75f;
        K("radius1").baseValue = 10f;
        K("interval1").baseValue = 0.3f;
        K("continueTime1").baseValue = 8f;
        SE.circle.Init(K("radius1").value,K("continueTime1").value,K("interval1").value,K("attack1").value);
        K("pr").baseValue = 0.1f;
        K("time").baseValue = 2.3f;
    }

    #endregion 技能属性
}
