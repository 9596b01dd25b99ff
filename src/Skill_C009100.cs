/*
 * When the owner is injured and Extension.R on "pr" passes, punishes the attacker. A Buff set with
 * frost, frozen, burning, palsy and stun goes onto the attacker's main body, followed by Hurt and
 * a skull effect. PropertyHandle only sets keyed values. "prkill", "hp" and "hppr" stay 0 here;
 * C009101 raises them to enable the large hit and the self-heal branches.
 */
using System.Collections.Generic;

public class Skill_C009100 : Skill
{
    #region 技能描述
    public static new string Name{ get{ return  Extension.L("Skill_C009100_Name");}} 
    #region 动态Tip
    public override string valueTips { 
        get{
            return Extension.L("Skill_C009100_Tip" , new string[]{
                    Extension.T(Extension.P(K("pr").value)),
                    Extension.T(Extension.P(K("attack").value)),
                    hurtElement.E,
                    Buff.E(BuffEffectType.Burning),
                    Buff.E(BuffEffectType.Frost),
                    Buff.E(BuffEffectType.Froze),
                    Buff.E(BuffEffectType.Palsy),
                    Buff.E(BuffEffectType.Stun),
                });
            
        }
    }

    #endregion 动态Tip
    #endregion 技能描述

    #region 使用单位仓库
    protected override List<string> unitStorehouse {
        get {
            var list = new List<string>();
            list.Add("U009100");
            list.Add("U009101");
            list.Add("U009102");
            return list;
        }
    } 
    #endregion 使用单位仓库


    #region 技能属性
    protected override void PropertyHandle() {
        /*** 属性表 User_Skill__SkillPropertyData ***/
        K("attack").baseValue = 1.6f+this.level*0.4f;
        K("time").baseValue = 3f;
        K("pr").baseValue = 0.1f;
        K("prkill").baseValue = 0f;
        K("hp").baseValue = 0f;
        K("hppr").baseValue = 0f;
        }

    #endregion 技能属性

    #region 技能核心代码块
    protected override void OnInjuredSelf(HurtData data){
        // Both the attacker's role and the hurt body must be present, otherwise the method returns
        // before any check.
        if(data.attackRole == null || data.sufferBody==null){
            return;
        }
        if(Extension.R(K("pr").value)){
            Buff buff=new Buff(this,K("time").value);
            // The id is built from this skill's uniqueID and id, so every buff this skill creates
            // carries the same id.
            buff.id = this.uniqueID + "_" + this.id;
            buff.SetFrost(0.4f);
            buff.SetFrozen();
            buff.SetBurning(AttackRate(0.4f),0.5f);
            buff.SetPalsy();
            buff.SetStun();
            data.attackRole.mainBody.buffController.AddBuff(buff);
            if(Extension.R(K("prkill").value)){
                // When "prkill" passes, Hurt uses AttackRate(9999999) in place of the "attack"
                // rate.
                Hurt(data.attackRole.mainBody,AttackRate(9999999));
            }else{
                Hurt(data.attackRole.mainBody,AttackRate(K("attack").value));
            }
            CreateEffect(Effect.Skull,data.attackRole.mainBody.effectPoint);
            if(Extension.R(K("hppr").value)){
                // Adds hpMax times "hp" to the current hp through BigIntegerUtils.Multiply. For
                // example, C009101's 0.1 adds a tenth of max hp.
                role.mainBody.SetHP(role.mainBody.hp+BigIntegerUtils.Multiply(role.mainBody.hpMax,K("hp").value));
            }
        }
    }

    #endregion 技能核心代码块
}
