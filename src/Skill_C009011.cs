/// <summary>
/// Intermediate split tier that raises "injuredPr" from 0.2 to 0.3. "attack1" keeps the base
/// formula. SE.split is re-Inited so that it reflects the values set here.
/// </summary>
public class Skill_C009011: Skill_C009001 {
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C009011_Name");}} 
    #endregion 技能描述

    #region 技能属性
    protected override void PropertyHandle() {
    base.PropertyHandle();
    /*** 属性表 User_Skill__SkillPropertyData ***/
    K("injuredPr").baseValue = 0.3f;
    K("attack1").baseValue = level*0.2f+1f;
    SE.split.Init((int)K("count1").value,K("attack1").value,K("criticalChance1").value,K("criticalDamage1").value,(int)K("life1").value);
    }
    #endregion 技能属性
}
