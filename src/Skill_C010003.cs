/*
 * Boom tier where each body caught in the explosion can get an ice blast with a fixed -0.5 effect
 * and a frozen value of 0.3. The onHitBodys callback checks "pr" separately per body and replaces
 * any earlier callback.
 */
using System.Collections.Generic;

public class Skill_C010003: Skill_C010101 {
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C010003_Name");}} 
    #region 动态Tip
    public override string valueTips { 
    get{
                return Extension.L("Skill_C010003_Tip" , new string[]{base.valueTips,
                    Extension.T(Extension.P(K("pr").value)),
                    SE.iceBlast.tip,
                });
    }
    }

    #endregion

    #endregion 技能描述

    #region 技能属性
    protected override void PropertyHandle(){
    // Set before base.PropertyHandle. C010001 then also sets physical to 1, so both stay set.
    ice = 1;
    base.PropertyHandle();
    K("blastTime").baseValue = 4f;
    K("blastAttack").baseValue = this.level*0.1f+1f;
    K("pr").baseValue = 0.15f;
        SE.iceBlast.Init(K("blastAttack").value,K("blastTime").value,-0.5f);
        SE.iceBlast.SetFrozen(0.3f);
        SE.boom.onHitBodys = (List<Body> list)=>{
            foreach(Body body in list)
            {
                if(Extension.R(K("pr").value)){
                    SE.iceBlast.Use(body);
                }
            }
        };
    }
    #endregion 技能属性
}
