using System;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// A timed effect on one role, held and ticked by a BuffController. Its BuffEffects are filled in
/// by the Set* calls before it is added; Init applies them and Destroy undoes them. currentTime is
/// the time left: it counts down from durationTime and the controller removes the buff at zero.
/// </summary>
public class Buff
{
    public class BuffEvent : UnityEvent { }
    public class BuffHurtEvent : UnityEvent<int> { }
    public string id;
    /// <summary>
    /// Prefab shown on the suffering body while the buff lasts; some Set* calls give a default
    /// when it is still empty.
    /// </summary>
    public string effectObject = "";
    public Skill skill;
    public Role ownRole;
    public Role sufferRole;
    public Body sufferBody;
    public BuffController buffController;
    public float durationTime;
    public float currentTime;
    public List<BuffEffect> effectList = new List<BuffEffect>();
    public BuffEvent onEnd { get; set; } = new BuffEvent();
    /// <summary>
    /// Raised on every damage tick with the number of ticks so far.
    /// </summary>
    public BuffHurtEvent onHurt { get; set; } = new BuffHurtEvent();
    public BuffEvent onUse { get; set; } = new BuffEvent();
    GameObject m_Effect;
    bool m_Destroy;

    public Buff(Skill s, float duration) : this(s.role, duration)
    {
        skill = s;
    }

    public Buff(Role r, float duration)
    {
        ownRole = r;
        durationTime = duration;
        currentTime = duration;
    }

    public void Init()
    {
        // A copy, because an effect may end itself while starting.
        foreach (var item in effectList.ToArray())
        {
            item.Start();
        }
        if (effectObject != "" && effectObject != null && sufferBody != null)
        {
            m_Effect = Effect.CreateEffect(effectObject, sufferBody.gameObject);
        }
    }

    public void Update()
    {
        if (m_Destroy) return;
        currentTime -= Time.deltaTime;
        foreach (var item in effectList.ToArray())
        {
            item.Update();
        }
    }

    /// <summary>
    /// Undoes every effect and removes the shown prefab; end true also raises onEnd. Only the first
    /// call counts, and the time left drops to zero so the controller drops the buff.
    /// </summary>
    public void Destroy(bool end)
    {
        if (m_Destroy) return;
        m_Destroy = true;
        currentTime = 0;
        foreach (var item in effectList)
        {
            item.Stop();
        }
        if (m_Effect != null)
        {
            UnityEngine.Object.Destroy(m_Effect);
        }
        if (end)
        {
            onEnd.Invoke();
        }
    }

    public BuffEffect GetEffect(Type type)
    {
        foreach (var item in effectList)
        {
            if (item.GetType() == type) return item;
        }
        return null;
    }

    public bool HasEffect(Type type)
    {
        return GetEffect(type) != null;
    }

    public void RemoveEffect(Type type)
    {
        GetEffect(type)?.Destroy();
    }

    /// <summary>
    /// The effect of that type on this buff, made on first use.
    /// </summary>
    TEffect AddEffect<TEffect>() where TEffect : BuffEffect, new()
    {
        var effect = GetEffect(typeof(TEffect)) as TEffect;
        if (effect == null)
        {
            effect = new TEffect();
            effect.buff = this;
            effectList.Add(effect);
        }
        return effect;
    }

    /// <summary>
    /// Changes a property of the suffering role by v (rate: a share of its base) while the buff
    /// lasts. Keys are the field names of Property, as in PropertyLinkData.
    /// </summary>
    public void SetProperty(string key, float v, bool rate = false)
    {
        AddEffect<PropertyBuffEffect>().SetProperty(key, v, rate);
    }

    public float GetProperty(string key, bool rate = false)
    {
        var effect = GetEffect(typeof(PropertyBuffEffect)) as PropertyBuffEffect;
        return effect == null ? 0 : effect.GetProperty(key + (rate ? "Rate" : ""));
    }

    /// <summary>
    /// Attack raised by a share of the role's attack.
    /// </summary>
    public void SetAttack(float v)
    {
        AddEffect<AttackBuffEffect>().SetProperty("attack", v, true);
    }

    /// <summary>
    /// Attack raised by a fixed amount.
    /// </summary>
    public void SetAttack(BigInteger v)
    {
        AddEffect<AttackBuffEffect>().SetProperty("attack", v);
    }

    public void SetDefense(float v)
    {
        AddEffect<DefenseBuffEffect>().SetProperty("defense", v, false);
    }

    public void SetMaxHP(BigInteger v)
    {
        AddEffect<MaxHPBuffEffect>().SetProperty("maxHP", v);
    }

    public void SetFireResistance(float v)
    {
        AddEffect<ResistanceBuffEffect>().SetProperty("fireResistance", v, false);
    }

    public void SetIceResistance(float v)
    {
        AddEffect<ResistanceBuffEffect>().SetProperty("iceResistance", v, false);
    }

    public void SetThunderResistance(float v)
    {
        AddEffect<ResistanceBuffEffect>().SetProperty("thunderResistance", v, false);
    }

    public void SetPhysicalResistance(float v)
    {
        AddEffect<ResistanceBuffEffect>().SetProperty("physicalResistance", v, false);
    }

    /// <summary>
    /// Damage taken is cut by v (0.2 = 20% less).
    /// </summary>
    public void SetInjuryFree(float v)
    {
        AddEffect<InjuryFreeBuffEffect>().SetProperty("injuryFree", v, false);
    }

    /// <summary>
    /// The role's own attacks miss with chance v.
    /// </summary>
    public void SetMiss(float v)
    {
        AddEffect<MissBuffEffect>().SetProperty("missAttack", v, false);
    }

    /// <summary>
    /// Slow: move speed cut by v (0.4 = 40% slower).
    /// </summary>
    public void SetFrost(float v)
    {
        AddEffect<FrostBuffEffect>().SetProperty("moveSpeed", -v, true);
    }

    /// <summary>
    /// Burns for attack every interval seconds, as fire damage from ownRole.
    /// </summary>
    public void SetBurning(BigInteger attack, float interval = 1f)
    {
        var effect = AddEffect<BurningBuffEffect>();
        effect.attack = attack;
        effect.intervalTime = interval;
        if (effectObject == "") effectObject = Effect.FireBuff2;
    }

    /// <summary>
    /// Heals the suffering body by value every interval seconds.
    /// </summary>
    public void SetRecovery(BigInteger value, float interval)
    {
        var effect = AddEffect<RecoveryBuffEffect>();
        effect.recovery = value;
        effect.intervalTime = interval;
    }

    /// <summary>
    /// A shield of value on the suffering body; the buff ends when the shield is broken.
    /// </summary>
    public void SetShield(BigInteger value)
    {
        AddEffect<ShieldBuffEffect>().shield = value;
    }

    /// <summary>
    /// Drains the suffering body for attack every second and heals target by rate of the damage.
    /// </summary>
    public void SetSuckingHp(BigInteger attack, float rate, HurtElement element, Body target)
    {
        var effect = AddEffect<SuckingHpBuffEffect>();
        effect.attack = attack;
        effect.rate = rate;
        effect.element = element;
        effect.target = target;
    }

    /// <summary>
    /// Pushed back with force (times its move speed) while the buff lasts.
    /// </summary>
    public void SetRepel(float force)
    {
        AddEffect<RepelBuffEffect>().force = force;
    }

    /// <summary>
    /// Moves v times as fast.
    /// </summary>
    public void SetQuicken(int v)
    {
        AddEffect<QuickenBuffEffect>().value = v;
    }

    public void SetStun()
    {
        AddEffect<StunBuffEffect>();
    }

    public void SetFrozen()
    {
        AddEffect<FrozenBuffEffect>();
        if (effectObject == "") effectObject = Effect.IceBuff1;
    }

    public void SetPalsy()
    {
        AddEffect<PalsyBuffEffect>();
    }

    /// <summary>
    /// No skills.
    /// </summary>
    public void SetSilence()
    {
        AddEffect<SilenceBuffEffect>();
    }

    /// <summary>
    /// No attacks.
    /// </summary>
    public void SetDisarm()
    {
        AddEffect<DisarmBuffEffect>();
    }

    public void SetSuspended()
    {
        AddEffect<SuspendedBuffEffect>();
    }

    public void SetDying()
    {
        AddEffect<DyingBuffEffect>();
    }

    public void SetInvincibility()
    {
        AddEffect<InvincibilityBuffEffect>();
        if (effectObject == "") effectObject = Effect.Invincible;
    }

    /// <summary>
    /// Immune to every control limit.
    /// </summary>
    public void SetIrresistible()
    {
        AddEffect<IrresistibleBuffEffect>();
    }

    /// <summary>
    /// Cannot be hit: the role's colliders are off.
    /// </summary>
    public void SetInvisible()
    {
        AddEffect<InvisibleBuffEffect>();
    }

    /// <summary>
    /// The properties this buff changes are not held to their upper limits while it lasts.
    /// </summary>
    public void SetBig()
    {
        AddEffect<BigBuffEffect>();
    }

    /// <summary>
    /// Coloured name of the effect, for tips.
    /// </summary>
    public static string E(BuffEffectType type)
    {
        switch (type)
        {
            case BuffEffectType.Burning: return "燃烧".EC(HurtType.FIRE);
            case BuffEffectType.Frost: return "冰霜".EC(HurtType.ICE);
            case BuffEffectType.Froze: return "冰冻".EC(HurtType.ICE);
            case BuffEffectType.Palsy: return "麻痹".EC(HurtType.THUNDER);
            case BuffEffectType.Stun: return "眩晕".EC(HurtType.PHYSICAL);
            case BuffEffectType.Repel: return "击退".EC(HurtType.PHYSICAL);
            case BuffEffectType.Recovery: return "恢复".EC(HurtType.NATURAL);
            case BuffEffectType.Shield: return "护盾".EC(HurtType.LIGHT);
        }
        return "";
    }

    /// <summary>
    /// The BuffEffect class of an effect type.
    /// </summary>
    public static Type T(BuffEffectType type)
    {
        switch (type)
        {
            case BuffEffectType.Burning: return typeof(BurningBuffEffect);
            case BuffEffectType.Frost: return typeof(FrostBuffEffect);
            case BuffEffectType.Froze: return typeof(FrozenBuffEffect);
            case BuffEffectType.Palsy: return typeof(PalsyBuffEffect);
            case BuffEffectType.Stun: return typeof(StunBuffEffect);
            case BuffEffectType.Repel: return typeof(RepelBuffEffect);
            case BuffEffectType.Recovery: return typeof(RecoveryBuffEffect);
            case BuffEffectType.Shield: return typeof(ShieldBuffEffect);
        }
        return null;
    }

    /// <summary>
    /// Every effect of that type on the role, from the buffs on the role and on each of its bodies.
    /// </summary>
    public static List<BuffEffect> GetBuffEffect(Role role, BuffEffectType type)
    {
        var list = new List<BuffEffect>();
        if (role == null) return list;
        list.AddRange(role.buffController.GetBuffEffect(T(type)));
        foreach (var body in role.bodyList)
        {
            list.AddRange(body.buffController.GetBuffEffect(T(type)));
        }
        return list;
    }

    public static bool HasBuffEffect(Role role, BuffEffectType type)
    {
        return GetBuffEffect(role, type).Count > 0;
    }
}

public static class BuffEffectTypeExtension
{
    public static string E(this BuffEffectType type)
    {
        return Buff.E(type);
    }
}
