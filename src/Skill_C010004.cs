/*
 * Boom tier where each body caught in the explosion can get a fire blast. The onHitBodys callback
 * checks "pr" separately per body and replaces any earlier callback.
 */
using System.Collections.Generic;

public class Skill_C010004: Skill_C010101 {
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C010004_Name");}} 
    #region 动态Tip
    public override string valueTips { 
    get{
                return Extension.L("Skill_C010004_Tip" , new string[]{base.valueTips,
                    Extension.T(Extension.P(K("pr").value)),
                    SE.fireBlast.tip,
                });
    }
    }

    #endregion

    #endregion 技能描述

    #region 技能属性
    protected override void PropertyHandle() {
    fire = 1;
    base.PropertyHandle();
    K("blastTime").baseValue = 4f;
    K("blastAttack").baseValue = this.level*0.1f+1f;
        // Example: at level 5 this gives 0.3, used as fireBlast's third argument. It grows a third
        // as fast as "blastAttack", which rises 0.1 per level.
        K("attack").baseValue = this.level*0.03f+0.15f;
    K("pr").baseValue = 0.15f;
        SE.fireBlast.Init(K("blastAttack").value,K("blastTime").value,K("attack").value,0.5f);
        SE.boom.onHitBodys = (List<Body> list)=>{
            foreach(Body body in list)
            {
                if(Extension.R(K("pr").value)){
                    SE.fireBlast.Use(body);
                }
            }
        };
    }
    #endregion 技能属性
}
