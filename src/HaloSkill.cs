/*
 * Passive aura skill that picks which buff controllers benefit from it, and then periodically
 * hands each of them to UpdateBuff for subclasses to apply their buff. PropertyHandle rebuilds the
 * beneficiary list from the digits of the haloType value. Loop then walks that shared list on a
 * fixed interval.
 */
using System.Collections.Generic;
using UnityEngine;

public class HaloSkill : Skill
{
    //光环类型
    protected readonly string haloType = "haloType";
    //受益者
    List<BuffController> bcs = new List<BuffController>();

    protected Buff haloBuff;

    protected float delTime = 3;
    float currentTime;

    /// <summary>
    /// Leaves the fight state first, then rebuilds the list, and re-enters the fight state only if
    /// the role is fighting, so the work tied to fight state runs against the new list.
    /// </summary>
    protected override void PropertyHandle()
    {
        if (role)
        {
            OnOutFight();
            bcs = new List<BuffController>();
            // The player is included when the digit 1 appears, or the value is exactly 3; for
            // example, 12 gives the player plus this role's own pet.
            if (K(haloType).value.ToString().Contains("1") || K(haloType).value == 3)
            {
                bcs.Add(player.buffController);
            }
            if (K(haloType).value.ToString().Contains("2"))
            {
                foreach (var p in Singleton<PlayerManager>.Instance.petList)
                {
                    // Only the pet that is this skill's role is added, not every pet.
                    if (p == role)
                    {
                        bcs.Add(p.buffController);
                    }
                }
            }
            if (K(haloType).value.ToString().Contains("3"))
            {
                foreach (var p in Singleton<PlayerManager>.Instance.petList)
                {
                    // Every pet is added with duplicates skipped, so 23 does not list this role's
                    // own pet twice.
                    if (!bcs.Contains(p.buffController)) bcs.Add(p.buffController);
                }
            }
            if (role.isFight)
            {
                OnIntoFight();
            }
        }
    }

    /// <summary>
    /// Resetting to zero drops any overshoot, so with delTime 3 each tick comes at least three
    /// seconds after the last.
    /// </summary>
    protected override void Loop()
    {
        currentTime = currentTime + Time.deltaTime;
        if (currentTime >= delTime)
        {
            foreach (var buffController in bcs)
            {
                UpdateBuff(buffController);
            }
            currentTime = 0;
        }
    }

    protected virtual void UpdateBuff(BuffController buffController)
    {

    }
}
