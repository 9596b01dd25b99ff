/*
 * When a defense buff lands on a paralysed target, multiplies its DefenseBuffEffect defense by
 * def, which is 2 by default, so -100 becomes -200.
 */
using UnityEngine;

/// <summary>
/// 铁鸡爪
/// </summary>
public class Skill_S4000007 : Skill
{
    public static string Name => "铁鸡爪";

    public override string valueTips => $"对麻痹状态造成破甲效果翻倍";

    protected override void PropertyHandle()
    {
        this.K("def").baseValue = 2;
    }

    protected override void OnUseBuffDefense(Buff buff)
    {
        if (Buff.HasBuffEffect(buff.sufferRole, BuffEffectType.Palsy))
        {
            DefenseBuffEffect def = buff.GetEffect(typeof(DefenseBuffEffect)) as DefenseBuffEffect;
            // Refreshing with false before the edit and with true after it brackets the change, so
            // the doubled value is the one reapplied.
            def.RefreshPropertyHandle(false);
            var d = def.GetProperty("defense");
            def.SetProperty("defense", d * this.K("def").value, false);
            def.RefreshPropertyHandle(true);
        }
    }
}
