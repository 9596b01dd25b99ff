/// <summary>
/// When the role is hurt and the K("pr") check passes, Use runs. UseHandle starts a channel of
/// K("time") seconds that calls ChannelHandle every K("interval") seconds, and gives the role a
/// defense buff for the same span. Each tick re-initialises SE.healingAttack with the cure rate and
/// applies it to all surviving allies.
/// </summary>
public class Skill_P275_1 : Skill
{
    public static string Name
    {
        get
        {
            return "宁静";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"受到攻击有{K("pr").value.P().T()}的概率施放宁静，引导：每秒治疗所有友方{K("cure").value.P().T()}攻击力的生命值，持续{K("time").value.T()}秒";
        }
    }

    protected override void PropertyHandle()
    {
        // The cooldown drops 0.01 per level from 20 and stops at the floor of 16, which it reaches
        // at level 400.
        K(K_Cooldown).baseValue = 20 - level * 0.01f;
        K(K_Cooldown).baseValueMin = 16;

        K("pr").baseValue = 0.2f;
        K("time").baseValue = 5;
        K("interval").baseValue = 1;
        // At level 1 the cure rate is 0.8 + 0.2 = 1.0.
        K("cure").baseValue = 0.8f + level * 0.2f;
    }

    protected override void OnHurtSelf(HurtData data)
    {
        if (K("pr").value.R())
        {
            Use();
        }
    }

    protected override void UseHandle()
    {
        Channel(K("time").value, null, K("interval").value, ChannelHandle);
        var buff = new Buff(this, K("time").value);
        buff.id = uniqueID;
        buff.SetDefense(20);
        buff.effectObject = Effect.NaturalShield1;
        role.buffController.AddBuff(buff);
    }

    void ChannelHandle()
    {
        // SE.healingAttack is re-initialised on every tick, so a changed cure value takes effect
        // on the next tick.
        SE.healingAttack.Init(K("cure").value);
        SE.healingAttack.effectObject = Effect.Recovery3;
        SE.healingAttack.Use(MissionManager.GetAllSurvivalAlly(false));
    }
}
