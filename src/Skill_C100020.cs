/*
 * Two variants of Skill_C100020_Base that react to the bodies hit by the base's map gun. Both set
 * the mapGun effect to MapBoomThunder and override OnHitBodysHandle. C100023 gives each hit body a
 * palsy buff gated on "blastPr", which is 1. C100024 gates a repel blast per body on "blastPr" at
 * 0.1.
 */
using System.Collections.Generic;

public class Skill_C100023: Skill_C100020_Base {
    public static new string Name{ get{ return  Extension.L("Skill_C100023_Name");}} 
    #region 动态Tip
    public override string valueTips { 
    get{
                return Extension.L("Skill_C100023_Tip" , new string[]{base.valueTips,
                    Buff.E(BuffEffectType.Palsy),
                    Extension.T(K("blastTime").value),
                });
    }
    }

    #endregion

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SE.mapGun.effectObject = Effect.MapBoomThunder;
        K("blastTime").baseValue = 3f;
        K("blastPr").baseValue = 1f;
    }

    protected override void OnHitBodysHandle(List<Body> list)
    {
        foreach(Body body in list)
        {
            if(Extension.R(K("blastPr").value)){
                var buff = new Buff(this,K("blastTime").value);
                // The id is built from uniqueID and id, the same scheme as C009100's retaliation
                // buff.
                buff.id = this.uniqueID + "_" + this.id;
                buff.SetPalsy();
                body.buffController.AddBuff(buff);
            }
        }
    }
}

public class Skill_C100024: Skill_C100020_Base {
    public static new string Name{ get{ return  Extension.L("Skill_C100024_Name");}} 
    #region 动态Tip
    public override string valueTips { 
    get{
                return Extension.L("Skill_C100024_Tip" , new string[]{base.valueTips,
                    Extension.T(Extension.P(K("blastPr").value)),
                    SE.repelBlast.tip,
                });
    }
    }

    #endregion

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SE.mapGun.effectObject = Effect.MapBoomThunder;
        K("blastTime").baseValue = 3f;
        K("blastPr").baseValue = 0.1f;
        K("blastAttack").baseValue = 0f;
        SE.repelBlast.Init(K("blastAttack").value,K("blastTime").value,2f);
        // Takes its value from "reduceResistance", which this class does not assign.
        SE.repelBlast.SetResistance(K("reduceResistance").value);
    }

    protected override void OnHitBodysHandle(List<Body> list)
    {
        foreach(Body body in list)
        {
            // Each body in the list is checked on its own, so in one volley some targets can be
            // repelled and others not.
            if(Extension.R(K("blastPr").value)){
                SE.repelBlast.Use(body);
            }
        }
    }
}
