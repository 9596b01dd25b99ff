/*
 * Boom tier where each body caught in the explosion can get a thunder blast. The check on "pr"
 * runs separately per body inside the onHitBodys callback assigned here.
 */
using System.Collections.Generic;

public class Skill_C010005: Skill_C010101 {
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C010005_Name");}} 
    #region 动态Tip
    public override string valueTips { 
    get{
                return Extension.L("Skill_C010005_Tip" , new string[]{base.valueTips,
                    Extension.T(Extension.P(K("pr").value)),
                    SE.thunderBlast.tip,
                });
    }
    }

    #endregion

    #endregion 技能描述

    #region 技能属性
    protected override void PropertyHandle() {
    thunder = 1;
    base.PropertyHandle();
    K("blastTime").baseValue = 4f;
    // Example: at level 3 this gives 1.3. thunderBlast.Init takes only attack and time, with no
    // third effect value.
    K("blastAttack").baseValue = this.level*0.1f+1f;
    K("pr").baseValue = 0.15f;
        SE.thunderBlast.Init(K("blastAttack").value,K("blastTime").value);
        SE.boom.onHitBodys = (List<Body> list)=>{
            foreach(Body body in list)
            {
                if(Extension.R(K("pr").value)){
                    SE.thunderBlast.Use(body);
                }
            }
        };
    }
    #endregion 技能属性
}
