/*
 * A halo skill. PropertyHandle sets suckHP and the halo type, runs the base PropertyHandle, then
 * fills the SE.attack fields and calls SE.attack.Use. UpdateBuff builds a fresh buff that lasts
 * delTime and carries suckHP, and adds it to the given buff controller.
 */
using UnityEngine;
using static Extension;

/// <summary>
/// 血腥饥渴
/// </summary>
public class Skill_P373_3 : HaloSkill
{
    public static new string Name { get { return "血腥饥渴"; } }
    public override string valueTips { get { return "所有友方获得" + T(P(K("suckHP").value)) + "吸血" + "\n" + SE.attack.tip; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        // suckHP is 0.01 plus 0.001 per level, with a baseValueMax of 0.03, so level 5 gives
        // 0.015.
        K("suckHP").baseValue = 0.01f + level * 0.001f;
        K("suckHP").baseValueMax = 0.03f;

        //增益处理
        this.K(this.haloType).baseValue = 123f;
        base.PropertyHandle();
        // At level 3, attack is 0.6 and critical damage is 0.5 + 0.6 = 1.1, while critical chance
        // and speed stay fixed.
        SE.attack.attack = 0.2f * level;
        SE.attack.criticalChance = 0.1f;
        SE.attack.criticalDamage = 0.5f + level * 0.2f;
        SE.attack.speed = 0.2f;
        SE.attack.Use();
    }

    /// <summary>
    /// 光环属性处理
    /// </summary>
    /// <param name="buffController">Buff controller.</param>
    protected override void UpdateBuff(BuffController buffController)
    {
        this.haloBuff = new Buff(this, delTime);
        // The buff id is built from uniqueID and id joined by an underscore.
        this.haloBuff.id = this.uniqueID + "_" + this.id;
        this.haloBuff.SetProperty("suckHP", K("suckHP").value);
        buffController.AddBuff(this.haloBuff);
    }
}
