/// <summary>
/// Circle tier with radius 10 where a hit can also freeze, gated on "pr" (0.1). CircleHit calls the
/// base first, so every hit body gets the frost buff and only some also get the frozen buff.
/// </summary>
public class Skill_C011002: Skill_C011001 {
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C011002_Name");}} 
    #endregion 技能描述

    #region 技能属性
    protected override void PropertyHandle() {
        base.PropertyHandle();
        /*** 属性表 User_Skill__SkillPropertyData ***/
        K("attack1").baseValue = level*0.15f+0.65f;
        K("radius1").baseValue = 10f;
        K("interval1").baseValue = 0.3f;
        K("continueTime1").baseValue = 8f;
        SE.circle.Init(K("radius1").value,K("continueTime1").value,K("interval1").value,K("attack1").value);
        K("pr").baseValue = 0.1f;
        K("time").baseValue = 2f;
    }
    protected override void CircleHit(Body body){
        base.CircleHit(body);
        if(Extension.R(K("pr").value))
        {
            Buff buff = new Buff(this,K("time").value);
            buff.SetFrozen();
            body.buffController.AddBuff(buff);
        }
    }

    #endregion 技能属性
}
