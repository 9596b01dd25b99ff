/// <summary>
/// PropertyHandle sets up an ice fog circle using this skill's radius, duration, interval and
/// attack values. When a frozen enemy is killed and the "rate" check passes, the circle is used at
/// that body's effect point. Each body passed to OnHitBody gets a frost buff only if it carries
/// none with this skill's id yet.
/// </summary>
public class Skill_S4020001 : Skill
{
    public static string Name { get { return "冰雾宝珠"; } }
    public override string valueTips { get { return "消灭冰冻的敌人有" + K("rate").value.P(100).T() + "产生冰雾，每" + K("hitInterval").value.T() + "秒对" + K("radius").value.T() + "范围造成" + hurtElement.E + K("attack").value.P(100).T() + "伤害，附加" + K("frost").value.P(100).T() + "的冰霜，持续" + K("continueTime").value.T() + "秒"; } }
    protected override void PropertyHandle()
    {
        K("rate").baseValue = 0.05f;
        K("radius").baseValue = 8;
        K("continueTime").baseValue = 5;
        K("hitInterval").baseValue = 0.5f;
        // The circle's "attack" value equals the level, for example 2 at level 2.
        K("attack").baseValue = level;
        K("frost").baseValue = 0.8f;
        SE.circle.Init(K("radius").value, K("continueTime").value, K("hitInterval").value, K("attack").value);
        SE.circle.effectObject = Effect.IceFog;
        SE.circle.onHitBody += OnHitBody;
    }

    void OnHitBody(Body body)
    {
        if (!body.buffController.HasBuff(id))
        {
            // The duration is a fixed 3, not "continueTime", and the id is id alone with no
            // uniqueID prefix; the HasBuff check above looks up that same id.
            Buff buff = new Buff(this, 3);
            buff.id = id;
            buff.SetFrost(K("frost").value);
            body.buffController.AddBuff(buff);
        }
    }

    protected override void OnKillEnemy(HurtData data)
    {
        // Rolls the 5% chance on each kill of a frozen enemy.
        if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Froze) && K("rate").value.R())
        {
            SE.circle.Use(data.sufferBody.effectPoint);
        }
    }

}
