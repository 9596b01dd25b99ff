/// <summary>
/// Middle boom tier. After the base setup it raises "boomAttack" to level*0.07+0.7 (0.84 at level
/// 2). It re-Inits SE.boom with zero criticals, regardless of the criticalChance keys.
/// </summary>
public class Skill_C010101: Skill_C010001
{
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C010101_Name");}} 
    #endregion 技能描述

    #region 技能属性
    protected override void PropertyHandle() {
        base.PropertyHandle();
        /*** 属性表 User_Skill__SkillPropertyData ***/
        K("boomRadius").baseValue = 2f;
        K("boomAttack").baseValue = this.level*0.07f+0.7f;
        SE.boom.Init(K("boomRadius").value,K("boomAttack").value,0,0);
    }

    #endregion 技能属性

    #region 技能核心代码块
    protected override void OnAttackHit(HurtData data){
        SE.boom.Use(data.sufferBody.effectPoint);
    }
    #endregion 技能核心代码块
}
