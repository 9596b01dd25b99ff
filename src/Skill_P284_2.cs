/// <summary>
/// On hurting an enemy, applies a burning buff lasting K("Time") seconds when the K("Pr") check
/// passes and the hurt did not come from a buff. The burn is built from AttackRate of
/// K("AttactRate"), with 0.5 as its second argument.
/// </summary>
public class Skill_P284_2 : Skill
{
    public static string Name
    {
        get
        {
            return "三昧真火";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"所有攻击都有{SN(K("Pr").value.P())}的概率触发{Buff.E(BuffEffectType.Burning)}，持续{SN(K("Time").value)}秒";
        }
    }

    protected override void PropertyHandle()
    {
        //触发几率
        K("Pr").baseValue = 0.1f;
        //dot伤害倍率
        K("AttactRate").baseValue = level * 0.1f + 0.3f;
        //dot持续时间
        K("Time").baseValue = 3;
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        // Hurts that carry a buff are skipped, so damage delivered through a buff cannot start
        // another burn.
        if (K("Pr").value.R() && data.buff == null)
        {
            var buff = new Buff(this, K("Time").value);
            buff.SetBurning(AttackRate(K("AttactRate").value), 0.5f);
            data.sufferBody.buffController.AddBuff(buff);
        }
    }
}
