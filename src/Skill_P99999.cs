/*
 * Instead of dying, the role drops to 1 HP, loses its buffs, becomes invincible and gets a dying
 * buff for Time seconds, which equals level. When that buff ends it loses invincibility and heals
 * to full.
 */
using System.Numerics;
using UnityEngine.Events;
using UnityEngine;

public class Skill_P99999 : Skill
{
    public static string Name => "濒死复活";

    protected override void PropertyHandle()
    {
        K("Time").baseValue = level;
    }

    protected override void OnDyingSelf(HurtData data)
    {
        // A Suspended role returns here with nothing done.
        if (role.HasLimit(RoleLimitType.Suspended)) return;

        role.mainBody.SetHP(1);
        // Clear runs before the dying buff is added, so it does not remove that buff.
        role.buffController.Clear(true);
        Buff buff = new Buff(this, K("Time").value);
        buff.SetDying();
        role.buffController.AddBuff(buff);

        data.attack = 0;
        role.mainBody.invincibility = true;
        buff.onEnd.AddListener(delegate
        {
            role.mainBody.invincibility = false;
            role.mainBody.SetHP(role.mainBody.hpMax);
        });
    }

}
