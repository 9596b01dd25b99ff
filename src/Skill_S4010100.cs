/// <summary>
/// When damage lands on a shield, subtracts data.attack.M of the "rate" value from data.attack;
/// "rate" is 0.3 + 0.05 per level, so 0.4 at level 2.
/// </summary>
public class Skill_S4010100 : Skill
{
    public static string Name { get { return "刚强护盾"; } }
    public override string valueTips { get { return "当有护盾存在时，受到伤害减少" + K("rate").value.P(100).T(); } }
    protected override void PropertyHandle()
    {
        K("rate").baseValue = 0.3f + 0.05f * level;
    }

    protected override void OnHurtShield(HurtData data)
    {
        data.attack -= data.attack.M(K("rate").value);
    }
}
