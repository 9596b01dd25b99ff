/// <summary>
/// Equipment skill that keeps a buff keyed by the skill id, granting K("criticalChance"), while the
/// main body's hp ratio is below K("life"). It removes that buff otherwise.
/// </summary>
public class Skill_T5102 : EquipSkill
{
    public static string Name {
        get { return "绝境"; }
    }

    public override string valueTips
    {
        get
        {
            return "当生命值低于" + SN(K("life").value.P(100)) + "时,所有攻击必定暴击";
        }
    }

    protected override void PropertyHandle()
    {
        index = 1;
        // Example: level 5 gives 0.2 + 0.05 = 0.25, so the buff holds while hp is below a quarter
        // of max.
        K("life").baseValue = 0.2f + level * 0.01f;
        K("criticalChance").baseValue = 1;
    }

    protected override void Loop()
    {
        if (role.mainBody.hp.Ratio(role.mainBody.hpMax) < K("life").value)
        {
            // The HasBuff guard keeps one buff per id rather than adding one on every Loop. The
            // 9999 duration leaves removal to the else branch.
            if (!role.buffController.HasBuff(id))
            {
                var buff = new Buff(this, 9999);
                buff.id = id;
                buff.SetProperty("criticalChance", K("criticalChance").value);
                role.buffController.AddBuff(buff);
            }
        }
        else
        {
            role.buffController.RemoveBuff(id);
        }
    }
}
