/// <summary>
/// Implements a halo that raises critical chance and critical damage. PropertyHandle sets the
/// values and the halo type, then runs the base setup. UpdateBuff adds a new buff lasting delTime
/// to each controller it receives.
/// </summary>
public class Skill_P299_3 : HaloSkill
{
    public static string Name
    {
        get
        {
            return "激情肉搏";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"所有友方暴击率提高{K("criticalChance").value.P().T()}，暴击伤害提高{K("criticalDamage").value.P().T()}";
        }
    }

    protected override void PropertyHandle()
    {
        K("criticalChance").baseValue = level * 0.01f;
        // The chance grows 0.01 per level and stops at 0.05 from level 5 on.
        K("criticalChance").baseValueMax = 0.05f;
        // At level 2 critical damage is 0.2 + 0.5 = 0.7.
        K("criticalDamage").baseValue = level * 0.1f + 0.5f;
        K(haloType).baseValue = 123;
        base.PropertyHandle();
    }

    protected override void UpdateBuff(BuffController buffController)
    {
        haloBuff = new Buff(this, delTime);
        haloBuff.SetProperty("criticalChance", K("criticalChance").value);
        haloBuff.SetProperty("criticalDamage", K("criticalDamage").value);
        buffController.AddBuff(haloBuff);
    }
}
