/*
 * Boom tier where each body caught in the explosion can get a repel blast with a stun value of 1.
 * The onHitBodys callback checks "pr" once per body. It is assigned with =, so it replaces any
 * earlier callback.
 */
using System.Collections.Generic;

public class Skill_C010002: Skill_C010101 {
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C010002_Name");}} 
    #region 动态Tip
    public override string valueTips { 
    get{
                return Extension.L("Skill_C010002_Tip" , new string[]{base.valueTips,
                    Extension.T(Extension.P(K("pr").value)),
                    SE.repelBlast.tip,
                });
    }
    }

    #endregion

    #endregion 技能描述

    #region 技能属性
    protected override void PropertyHandle(){
        // Set before base.PropertyHandle, which also sets physical to 1.
        physical = 1;
        base.PropertyHandle();
        K("blastTime").baseValue = 4f;
        K("blastAttack").baseValue = this.level*0.1f+1f;
        K("pr").baseValue = 0.15f;
        SE.repelBlast.Init(K("blastAttack").value,K("blastTime").value,2f);
        SE.repelBlast.SetStun(1f);
        SE.boom.onHitBodys = (List<Body> list)=>{
            foreach(Body body in list)
            {
                if(Extension.R(K("pr").value)){
                    SE.repelBlast.Use(body);
                }
            }
        };
    }
    #endregion 技能属性
}
