/*
 * Keeps the list of buffs on one role, adds and refreshes them, ticks them each frame and drops
 * expired ones, and relays their life cycle through UnityEvents. AddBuff binds each buff to this
 * controller, role and body before anything else. Update removes a buff once its currentTime
 * reaches zero, while RemoveBuff and Clear remove buffs on request. The effect queries call
 * GetEffect on every buff in the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
public class BuffController : BaseController
{
    public class BuffControllerEvent : UnityEvent<Buff> { }
    public class BuffControllerHurtEvent : UnityEvent<Buff, int> { }
    public class BuffControllerRemoveAllEvent : UnityEvent<Type> { }
    public class BuffControllerRemoveEffectEvent : UnityEvent<BuffEffectType, BuffController> { }
    public BuffControllerEvent onEnd { get; set; } = new BuffControllerEvent();
    public BuffControllerEvent onUse { get; set; } = new BuffControllerEvent();
    public BuffControllerEvent onGet { get; set; } = new BuffControllerEvent();
    public BuffControllerEvent onRemove { get; set; } = new BuffControllerEvent();
    public BuffControllerHurtEvent onHurt { get; set; } = new BuffControllerHurtEvent();
    public BuffControllerRemoveAllEvent onRemoveAll { get; set; } = new BuffControllerRemoveAllEvent();
    public BuffControllerRemoveEffectEvent onRemoveEffect { get; set; } = new BuffControllerRemoveEffectEvent();
    public List<Buff> buffList = new List<Buff>();

    public BuffController(Role role) : base(role)
    {
    }
    public BuffController(Body body) : base(body)
    {
    }

    /// <summary>
    /// 添加Buff
    /// </summary>
    /// <param name="value"></param>
    public void AddBuff(Buff value)
    {
        // A buff is never attached to a missing or dead role; the call simply returns.
        if (role == null)
        {
            return;
        }
        if (role.isDead)
        {
            return;
        }
        var buff = value;
        // These links are written before the duplicate check, so even a buff that only refreshes
        // an existing one ends up pointing at this controller and role.
        buff.buffController = this;
        buff.sufferRole = role;
        buff.sufferBody = body;

        foreach (var i in buffList)
        {
            // A non-empty id that is already present refreshes the existing buff's timer to the
            // new duration instead of stacking; buffs with an empty or null id always stack.
            if (i.id == buff.id && i.id != "" && i.id != null)
            {
                i.currentTime = value.durationTime;
                return;
            }
        }
        buffList.Add(buff);
        // The order is: forward the buff's own events, notify the buff, then the owner's
        // controller, then onGet, and finally call Init.
        buff.onEnd.AddListener(() => { onEnd.Invoke(buff); });
        buff.onHurt.AddListener((c) => { onHurt.Invoke(buff, c); });
        buff.onUse.Invoke();
        // If an owner is set, the owner's controller is told that its buff was used.
        buff.ownRole?.buffController.onUse.Invoke(buff);
        onGet.Invoke(buff);
        buff.Init();
    }
    /// <summary>
    /// 查询是否拥有该Buff效果
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool HasBuffEffect(Type type)
    {
        foreach (var i in buffList)
        {
            if (i.GetEffect(type) != null)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 获取Buff效果
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public List<BuffEffect> GetBuffEffect(Type type)
    {
        List<BuffEffect> list = new List<BuffEffect>();
        foreach (var i in buffList)
        {
            BuffEffect buffEffect = i.GetEffect(type);
            if (buffEffect != null)
            {
                list.Add(buffEffect);
            }
        }

        return list;
    }

    /// <summary>
    /// 通过ID获取Buff
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public Buff GetBuff(string id)
    {
        foreach (var i in buffList)
        {
            if (i.id == id)
            {
                return i;
            }
        }
        return null;
    }
    /// <summary>
    /// 通过ID检查是否存在Buff
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool HasBuff(string id)
    {
        foreach (var i in buffList)
        {
            if (i.id == id)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 通过Id移除Buff
    /// </summary>
    /// <param name="id"></param>
    public void RemoveBuff(string id)
    {
        foreach (var i in buffList)
        {
            if (i.id == id)
            {
                // Only the first match is removed; returning at once also avoids changing buffList
                // while the foreach is still walking it.
                RemoveBuff(i);
                return;
            }
        }
    }

    public void RemoveBuff(Buff buff)
    {
        // Destroy(true) runs before the buff leaves the list, and onEnd fires last.
        buff.Destroy(true);
        buffList.Remove(buff);
        onEnd.Invoke(buff);
    }

    public void RemoveBuff(Skill skill)
    {
        foreach (var i in buffList)
        {
            if (i.skill == skill)
            {
                RemoveBuff(i);
                return;
            }
        }
    }


    /// <summary>
    /// 删除Buff效果
    /// </summary>
    /// <param name="type"></param>
    public void RemoveEffectBuff(BuffEffectType type)
    {
        var remove = false;

        foreach (var i in buffList)
        {
            // Strips the effect from every buff; the event below fires whenever the list holds any
            // buff, whether or not a buff carried that effect.
            i.RemoveEffect(Buff.T(type));
            remove = true;
        }

        if (remove)
        {
            onRemoveEffect.Invoke(type, this);
        }
    }

    /// <summary>
    /// 清除Buff
    /// </summary>
    public void Clear(bool reset = false)
    {
        for (int i = 0; i < buffList.Count; i++)
        {
            // reset=true passes false to Destroy; the list is then replaced with a new one rather
            // than cleared.
            buffList[i].Destroy(!reset);
        }
        buffList = new List<Buff>();
    }
    public override void Update()
    {
        if (buffList.Count <= 0)
        {
            return;
        }
        for (int i = 0; i < buffList.Count; i++)
        {
            var buff = buffList[i];
            buff.Update();
            if (buff.currentTime <= 0)
            {
                // Removing at i shifts the next buff into slot i, so i-- keeps it from being
                // skipped; with three buffs and the first expiring, the old second buff is updated
                // next at index 0.
                buffList.RemoveAt(i);
                buff.Destroy(true);
                i--;
            }
        }
    }
}
