/// <summary>
/// OnHurtEnemy acts on hits that carry no buff (data.buff == null). A roll against Pr, set to 0.1,
/// then adds a 3-second Palsy buff to the target, tagged with this skill's id. SetPalsy takes no
/// arguments.
/// </summary>
public class Skill_S1100011 : Skill 
{
    static public string Name { get { return "雷电宝珠"; } }
    public override string valueTips
    { get { return $"所有攻击都有{SN(Extension.P(K("Pr").value, 100f))}的概率触发{SN(K("Time").value)}秒的{Buff.E(BuffEffectType.Palsy)}"; } }

    protected override void PropertyHandle()
    {
        K("Pr").baseValue = 0.1f;
        K("Time").baseValue = 3;
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        if (Extension.R(K("Pr").value) && data.buff == null)
        {
            var b = new Buff(this, K("Time").value);
            b.id = id;
            b.SetPalsy();
            data.sufferBody.buffController.AddBuff(b);
        }
    }
}
