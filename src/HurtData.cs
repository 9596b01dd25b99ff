/*
 * Carries one hit or heal: amount, crit inputs, element weights, resolved source and attacker,
 * per-element flat additions, and the crit and death results Body fills in. Create applies the
 * attacker's side (elemental bonuses, or cure bonus for heals); Body.Hurt later calls
 * ElementDefense and Defense for the target's side. Every resistance goes through the static
 * Defense, which shrinks damage for positive values and enlarges it for negative ones.
 */
using System.Numerics;
using UnityEngine;

/// <summary>
/// 伤害数据
/// </summary>
public class HurtData
{
    BigInteger m_attack;
    public BigInteger attack {
        get => m_attack;
        set => m_attack = value;
    }
    public float criticalChance;
    public float criticalDamage;
    public bool crit;
    public bool dead;
    public Body sufferBody;
    public Role attackRole;
    public BaseBall ball;
    public Skill skill;
    public Buff buff;
    public object source;
    public BigInteger iceAdd;
    public BigInteger fireAdd;
    public BigInteger thunderAdd;
    public BigInteger physicalAdd;
    public BigInteger drakAdd;
    public BigInteger lightAdd;
    /// <summary>
    /// Level-dependent scale for Defense; a larger value makes the same positive resistance block
    /// less.
    /// </summary>
    public static float DefenseCoefficient(int level) {
        return level.Linear(100, 1000, 10000);
    }
    /// <summary>
    /// A default HurtElement stands in when none is given. The hurt flag picks ElementAttack for
    /// damage or TreatmentAttack for healing; source is only stored here and is resolved into ball,
    /// buff or skill inside Body.Hurt.
    /// </summary>
    public static HurtData Create(bool hurt, BigInteger attack, float criticalChance, float criticalDamage, HurtElement element, object source, Role role) {
        var hurtData = new HurtData();
        hurtData.criticalChance = criticalChance;
        hurtData.criticalDamage = criticalDamage;
        if (element == null) {
            element = new HurtElement(1,0,0,0,0,0);
        }
        hurtData.element = element;
        if (hurt) {
            hurtData.attack = hurtData.ElementAttack(attack, role);
        } else {
            hurtData.attack = hurtData.TreatmentAttack(attack,role);
        }
        hurtData.source = source;
        return hurtData;
    }

    public BigInteger TreatmentAttack(BigInteger attack, Role role) {
        return attack.M(1 + role.property.addCure.value);
    }

    /// <summary>
    /// Returns attack unchanged when all weights are zero or role is null. Otherwise att is attack
    /// / element.sum, truncated by BigInteger division, and each share att × weight is scaled by
    /// one plus the attacker's bonus for that element; dark and light get none. If element.sum is 4
    /// and attack 1000, a fire weight of 3 contributes 750 before its bonus.
    /// </summary>
    public BigInteger ElementAttack(BigInteger attack, Role role) {
        var hurt = new BigInteger(0);
        if (element.physical + element.fire + element.ice + element.thunder + element.dark + element.light == 0) {
            return attack;
        }
        var att = attack / element.sum;
        if (role == null) {
            return attack;
        }
        hurt += (att * element.fire).Multiply(1 + role.property.fireAttack.value);
        hurt += (att * element.ice).Multiply(1 + role.property.iceAttack.value);
        hurt += (att * element.thunder).Multiply(1 + role.property.thunderAttack.value);
        hurt += (att * element.physical).Multiply(1 + role.property.physicalAttack.value);
        hurt += (att * element.dark).Multiply(1);
        hurt += (att * element.light).Multiply(1);
        return hurt;
    }

    /// <summary>
    /// Splits attack by weight as ElementAttack does, sends each share through the target's
    /// resistance, then adds the flat per-element additions through the same resistances; those
    /// additions are counted only here, and a null role returns attack without them.
    /// </summary>
    public BigInteger ElementDefense(BigInteger attack, Role role) {
        var hurt = new BigInteger(0);
        var att = attack / element.sum;
        if (element.physical + element.fire + element.ice + element.thunder + element.dark + element.light == 0) {
            return attack;
        }
        if (role == null) {
            return attack;
        }
        hurt += Fire(role, att * element.fire);
        hurt += Ice(role, att * element.ice);
        hurt += Thunder(role, att * element.thunder);
        hurt += Physical(role, att * element.physical);
        hurt += Dark(role, att * element.dark);
        hurt += Light(role, att * element.light);

        hurt += Fire(role, fireAdd);
        hurt += Ice(role, iceAdd);
        hurt += Thunder(role, thunderAdd);
        hurt += Physical(role, physicalAdd);
        hurt += Dark(role, drakAdd);
        hurt += Light(role, lightAdd);
        return hurt;
    }

    public BigInteger Defense(BigInteger attack, Role role) {
        return Defense(role.level, role.property.defense.value, attack);
    }

    /// <summary>
    /// 火元素计算
    /// </summary>
    /// <returns></returns>
    public static BigInteger Fire(Role role, BigInteger attack) {
        return Defense(role.level, role.property.fireResistance.value, attack);
    }
    /// <summary>
    /// 冰元素计算
    /// </summary>
    /// <returns></returns>
    public static BigInteger Ice(Role role, BigInteger attack) {
        return Defense(role.level, role.property.iceResistance.value, attack);
    }
    /// <summary>
    /// 雷元素计算
    /// </summary>
    /// <returns></returns>
    public static BigInteger Thunder(Role role, BigInteger attack) {
        return Defense(role.level, role.property.thunderResistance.value, attack);
    }

    /// <summary>
    /// 物理元素计算
    /// </summary>
    /// <returns></returns>
    public static BigInteger Physical(Role role, BigInteger attack) {
        return Defense(role.level, role.property.physicalResistance.value, attack);
    }

    /// <summary>
    /// 暗元素计算
    /// </summary>
    /// <returns></returns>
    public static BigInteger Dark(Role role, BigInteger attack) {
        // Starts from 1 − darkResistance as a direct factor, but any negative fire, ice, thunder
        // or physical resistance replaces that with Defense on it; the last negative one in that
        // order wins. Light works the same way.
        var hurt = attack.M(1 - role.property.darkResistance.value);
        if (role.property.fireResistance.value < 0) {
            hurt = Defense(role.level, role.property.fireResistance.value, attack);
        }
        if (role.property.iceResistance.value < 0) {
            hurt = Defense(role.level, role.property.iceResistance.value, attack);
        }
        if (role.property.thunderResistance.value < 0) {
            hurt = Defense(role.level, role.property.thunderResistance.value, attack);
        }
        if (role.property.physicalResistance.value < 0) {
            hurt = Defense(role.level, role.property.physicalResistance.value, attack);
        }
        return hurt;
    }

    /// <summary>
    /// 神元素计算
    /// </summary>
    /// <returns></returns>
    public static BigInteger Light(Role role, BigInteger attack) {
        var hurt = attack.M(1 - role.property.lightResistance.value);
        if (role.property.fireResistance.value < 0) {
            hurt = Defense(role.level, role.property.fireResistance.value, attack);
        }
        if (role.property.iceResistance.value < 0) {
            hurt = Defense(role.level, role.property.iceResistance.value, attack);
        }
        if (role.property.thunderResistance.value < 0) {
            hurt = Defense(role.level, role.property.thunderResistance.value, attack);
        }
        if (role.property.physicalResistance.value < 0) {
            hurt = Defense(role.level, role.property.physicalResistance.value, attack);
        }
        return hurt;
    }

    /// <summary>
    /// With coefficient C, a positive value gives the factor C/(C+value), so C of 1000 and
    /// resistance 1000 give 0.5; a negative value gives 1 − value/100, so −20 gives 1.2; zero
    /// leaves attack unchanged.
    /// </summary>
    public static BigInteger Defense(int level, float value, BigInteger attack) {
        float defenseCoefficient = DefenseCoefficient(level);
        if (value > 0) {
            return attack.M(defenseCoefficient / (defenseCoefficient + value));

        } else if (value < 0) {
            return attack.M(1 - value / 100f);
        }
        return attack;
    }

    public HurtElement element = new HurtElement(1,0,0,0,0,0);

}
