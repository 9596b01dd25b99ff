/*
 * Sets the rate to 0.1 per level. On each shield hurt event, it lowers the HurtData attack by an
 * amount derived from that attack and the rate.
 */
using static Extension;

public class Skill_L10008 : Skill
{
    public static new string Name { get { return "护盾防御"; } }
    public override string valueTips { get { return "有护盾时受到伤害减少" + T(K("rate").value); } }


    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("rate").baseValue = level * 0.1f;
    }

    protected override void OnHurtShield(HurtData data)
    {
        data.attack -= data.attack.M(K("rate").value);
    }
}
