/// <summary>
/// On hurting an enemy, freezes the target when the K("Pr") check passes. The freeze buff lasts
/// K("time") seconds, which is 3 plus 0.01 per level.
/// </summary>
public class Skill_P395_2 : Skill
{
    public static string Name
    {
        get
        {
            return "冰冻";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"所有攻击有{K("Pr").value.P().T()}的概率将其{Buff.E(BuffEffectType.Froze)}，持续{K("time").value.T()}秒";
        }
    }

    protected override void PropertyHandle()
    {
        K("Pr").baseValue = 0.25f;
        // At level 10 the freeze lasts 3 + 0.1 = 3.1 seconds.
        K("time").baseValue = 3 + level * 0.01f;
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        if (K("Pr").value.R())
        {
            var buff = new Buff(this, K("time").value);
            buff.SetFrozen();
            data.sufferBody.buffController.AddBuff(buff);
        }
    }
}
