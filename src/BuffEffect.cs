using System.Collections.Generic;
using System.Numerics;
using UnityEngine;

/// <summary>
/// One effect of a Buff on its suffering role. Start applies it (Buff.Init), Stop undoes it
/// (Buff.Destroy); each runs once. Destroy ends this effect alone and takes it off its buff.
/// </summary>
public class BuffEffect
{
    public Buff buff;
    bool m_Start;
    protected Role role { get { return buff.sufferRole; } }
    protected Body body { get { return buff.sufferBody; } }

    public void Start()
    {
        if (m_Start) return;
        m_Start = true;
        OnStart();
    }

    public void Update()
    {
        if (m_Start) OnUpdate();
    }

    public void Stop()
    {
        if (!m_Start) return;
        m_Start = false;
        OnStop();
    }

    /// <summary>
    /// A buff left without effects ends on its controller's next update.
    /// </summary>
    public void Destroy()
    {
        Stop();
        buff.effectList.Remove(this);
        if (buff.effectList.Count == 0) buff.currentTime = 0;
    }

    protected virtual void OnStart() { }
    protected virtual void OnUpdate() { }
    protected virtual void OnStop() { }
}

/// <summary>
/// Changes properties of the suffering role through their "buff" fields, as PropertyLinkData does
/// for equipment. A key the role's property class lacks (a player stat on a pet) is skipped.
/// </summary>
public class PropertyBuffEffect : BuffEffect
{
    /// <summary>
    /// Keyed as "rate^name" (rate prints True or False), so a flat stat and its rate stay apart.
    /// </summary>
    protected Dictionary<string, float> m_RPD = new Dictionary<string, float>();
    /// <summary>
    /// Keyed by name plus "Rate" for rate stats.
    /// </summary>
    protected Dictionary<string, float> m_PD = new Dictionary<string, float>();
    protected Dictionary<string, BigInteger> m_PDBig = new Dictionary<string, BigInteger>();
    bool m_Applied;

    public float GetProperty(string value)
    {
        float v;
        m_PD.TryGetValue(value, out v);
        return v;
    }

    public void SetProperty(string str, float value, bool rate = false)
    {
        m_RPD[rate + "^" + str] = value;
        m_PD[str + (rate ? "Rate" : "")] = value;
    }

    public void SetProperty(string str, BigInteger value)
    {
        m_PDBig[str] = value;
    }

    PropertyVO Field(string name)
    {
        var field = role.property.GetType().GetField(name);
        return field == null ? null : field.GetValue(role.property) as PropertyVO;
    }

    /// <summary>
    /// Every PropertyVO this effect changes.
    /// </summary>
    public List<PropertyVO> Fields()
    {
        var list = new List<PropertyVO>();
        foreach (var key in m_RPD.Keys) list.Add(Field(key.Split('^')[1]));
        foreach (var key in m_PDBig.Keys) list.Add(Field(key));
        list.RemoveAll(vo => vo == null);
        return list;
    }

    /// <summary>
    /// add true applies the values and false takes them off again; a call that matches the current
    /// state does nothing, so the values are never applied twice.
    /// </summary>
    public void RefreshPropertyHandle(bool add)
    {
        if (add == m_Applied) return;
        m_Applied = add;
        foreach (var data in m_RPD)
        {
            var vo = Field(data.Key.Split('^')[1]);
            if (vo != null) vo.Change("buff", data.Value, data.Key.Split('^')[0] == "True", add);
        }
        foreach (var data in m_PDBig)
        {
            var vo = Field(data.Key);
            if (vo == null) continue;
            vo.bigBuff += add ? data.Value : -data.Value;
            vo.onUpdate.Invoke();
        }
    }

    protected override void OnStart() { RefreshPropertyHandle(true); }
    protected override void OnStop() { RefreshPropertyHandle(false); }
}

public class AttackBuffEffect : PropertyBuffEffect { }
public class DefenseBuffEffect : PropertyBuffEffect { }
public class MaxHPBuffEffect : PropertyBuffEffect { }
public class ResistanceBuffEffect : PropertyBuffEffect { }
public class InjuryFreeBuffEffect : PropertyBuffEffect { }
public class MissBuffEffect : PropertyBuffEffect { }
/// <summary>
/// 冰霜: slowed.
/// </summary>
public class FrostBuffEffect : PropertyBuffEffect { }

/// <summary>
/// Holds role limits (RoleLimitType counters on the role) while it lasts.
/// </summary>
public class LimitBuffEffect : BuffEffect
{
    protected virtual RoleLimitType[] limits { get { return new RoleLimitType[0]; } }
    protected override void OnStart() { foreach (var item in limits) role.AddLimit(item); }
    protected override void OnStop() { foreach (var item in limits) role.RemoveLimit(item); }
}

/// <summary>
/// 眩晕: no moving, attacking or skills.
/// </summary>
public class StunBuffEffect : LimitBuffEffect
{
    protected override RoleLimitType[] limits { get { return new[] { RoleLimitType.Move, RoleLimitType.Attack, RoleLimitType.Skill }; } }
}

/// <summary>
/// 冰冻: held still with the animation stopped (Channel), and no skills.
/// </summary>
public class FrozenBuffEffect : LimitBuffEffect
{
    protected override RoleLimitType[] limits { get { return new[] { RoleLimitType.Channel, RoleLimitType.Skill }; } }
}

/// <summary>
/// 麻痹: no moving or attacking.
/// </summary>
public class PalsyBuffEffect : LimitBuffEffect
{
    protected override RoleLimitType[] limits { get { return new[] { RoleLimitType.Move, RoleLimitType.Attack }; } }
}

public class SilenceBuffEffect : LimitBuffEffect
{
    protected override RoleLimitType[] limits { get { return new[] { RoleLimitType.Skill }; } }
}

public class DisarmBuffEffect : LimitBuffEffect
{
    protected override RoleLimitType[] limits { get { return new[] { RoleLimitType.Attack }; } }
}

public class SuspendedBuffEffect : LimitBuffEffect
{
    protected override RoleLimitType[] limits { get { return new[] { RoleLimitType.Suspended }; } }
}

public class DyingBuffEffect : LimitBuffEffect
{
    protected override RoleLimitType[] limits { get { return new[] { RoleLimitType.Dying }; } }
}

/// <summary>
/// The suffering body takes no damage. Body recomputes invincibility from its own counter every
/// frame, so the limit goes on the body.
/// </summary>
public class InvincibilityBuffEffect : BuffEffect
{
    protected override void OnStart() { body.AddLimit(RoleLimitType.Invincibility); body.UpdateLimit(); }
    protected override void OnStop() { body.RemoveLimit(RoleLimitType.Invincibility); body.UpdateLimit(); }
}

/// <summary>
/// 不可阻挡: immune to every limit.
/// </summary>
public class IrresistibleBuffEffect : BuffEffect
{
    protected override void OnStart() { role.AddImmune(RoleLimitType.Irresistible); }
    protected override void OnStop() { role.RemoveImmune(RoleLimitType.Irresistible); }
}

/// <summary>
/// 隐身: the role's colliders are off, so nothing can hit it.
/// </summary>
public class InvisibleBuffEffect : BuffEffect
{
    protected override void OnStart() { foreach (var item in role.bodyList) item.colliderEnabled(false); }
    protected override void OnStop() { foreach (var item in role.bodyList) item.colliderEnabled(true); }
}

/// <summary>
/// 燃烧: fire damage of attack every intervalTime seconds from the buff's owner. A player owner's
/// burnInterval shortens the wait (-0.2 = 20% shorter) and burnAttack raises the damage.
/// </summary>
public class BurningBuffEffect : BuffEffect
{
    public BigInteger attack;
    public float intervalTime;
    float m_Time;
    int m_Count;

    protected override void OnUpdate()
    {
        var player = buff.ownRole.property as PlayerProperty;
        m_Time += Time.deltaTime;
        if (m_Time < intervalTime * (1 + (player == null ? 0 : player.burnInterval.value))) return;
        m_Time = 0;
        m_Count++;
        body.Hurt(attack.M(1 + (player == null ? 0 : player.burnAttack.value)), 0, 0, new HurtElement(0, 1), buff, buff.ownRole);
        buff.onHurt.Invoke(m_Count);
    }
}

/// <summary>
/// 恢复: heals recovery every intervalTime seconds.
/// </summary>
public class RecoveryBuffEffect : BuffEffect
{
    public BigInteger recovery;
    public float intervalTime;
    float m_Time;

    protected override void OnUpdate()
    {
        m_Time += Time.deltaTime;
        if (m_Time < intervalTime) return;
        m_Time = 0;
        body.Treatment(recovery, 0, 0, buff, buff.ownRole);
    }
}

/// <summary>
/// 护盾: a shield under the buff's id on the suffering body. The buff ends once the shield is
/// broken, and an unbroken shield is emptied when the buff ends (the body drops it next frame).
/// </summary>
public class ShieldBuffEffect : BuffEffect
{
    public BigInteger shield;
    protected override void OnStart() { body.AddShield(buff.id, shield, float.MaxValue, true); }

    protected override void OnUpdate()
    {
        if (body.GetShieldData(buff.id) == null) buff.currentTime = 0;
    }

    protected override void OnStop()
    {
        var data = body.GetShieldData(buff.id);
        if (data == null) return;
        data.shield = 0;
        data.time = 0;
    }
}

/// <summary>
/// Every second hurts the suffering body by attack and heals target by rate of the damage done.
/// </summary>
public class SuckingHpBuffEffect : BuffEffect
{
    public BigInteger attack;
    public float rate;
    public HurtElement element;
    public Body target;
    float m_Time;

    protected override void OnUpdate()
    {
        m_Time += Time.deltaTime;
        if (m_Time < 1) return;
        m_Time = 0;
        var data = body.Hurt(attack, 0, 0, element, buff, buff.ownRole);
        if (target) target.Treatment(data.attack.M(rate), 0, 0, buff, buff.ownRole);
    }
}

/// <summary>
/// 击退: the role cannot walk and is pushed back (down, away from the attack line) at force times
/// its move speed, unless it is irresistible.
/// </summary>
public class RepelBuffEffect : BuffEffect
{
    public float force;
    protected override void OnStart() { role.AddLimit(RoleLimitType.Move); }

    protected override void OnUpdate()
    {
        if (role.HasImmune(RoleLimitType.Irresistible)) return;
        role.transform.Translate(0, -force * role.property.moveSpeed.value * Time.deltaTime, 0);
    }

    protected override void OnStop() { role.RemoveLimit(RoleLimitType.Move); }
}

/// <summary>
/// A monster walks value times as fast.
/// </summary>
public class QuickenBuffEffect : BuffEffect
{
    public int value;
    MonsterMoveController m_Move;

    protected override void OnStart()
    {
        m_Move = role.moveController as MonsterMoveController;
        if (m_Move != null) m_Move.speedOffset *= value;
    }

    protected override void OnStop()
    {
        if (m_Move != null) m_Move.speedOffset /= value;
    }
}

/// <summary>
/// The properties the other effects of this buff change are not held to their upper limit
/// (baseValueMax) while it lasts.
/// </summary>
public class BigBuffEffect : BuffEffect
{
    Dictionary<PropertyVO, float> m_Max = new Dictionary<PropertyVO, float>();

    protected override void OnStart()
    {
        foreach (var effect in buff.effectList)
        {
            if (!(effect is PropertyBuffEffect)) continue;
            foreach (var vo in (effect as PropertyBuffEffect).Fields())
            {
                if (m_Max.ContainsKey(vo)) continue;
                m_Max.Add(vo, vo.baseValueMax);
                vo.baseValueMax = float.MaxValue;
            }
        }
    }

    protected override void OnStop()
    {
        foreach (var item in m_Max) item.Key.baseValueMax = item.Value;
        m_Max.Clear();
    }
}
