/*
 * When a stun buff lands on a Frost target, finds the stun effect on that buff and raises its
 * buff's currentTime by time, which is 2 by default.
 */
using UnityEngine;

/// <summary>
/// 大棒棒
/// </summary>
public class Skill_S4000008 : Skill
{
    public static string Name => "大棒棒";

    public override string valueTips => $"对冰霜状态造成眩晕增加{this.K("time").value.T()}秒";

    protected override void PropertyHandle()
    {
        this.K("time").baseValue = 2;
    }

    protected override void OnUseBuffStun(Buff buff)
    {
        if (Buff.HasBuffEffect(buff.sufferRole, BuffEffectType.Frost))
        {
            ((buff.GetEffect(typeof(StunBuffEffect))) as StunBuffEffect).buff.currentTime += K("time").value;
        }
    }
}
