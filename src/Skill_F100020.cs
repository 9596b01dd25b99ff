using Assets.Scripts.Manager.Skill;

[SkillInfo(SkillPartType.Fight, "F100", "F100020", 1)]
public class Skill_F100020 : Skill
{
    public static string Name { get { return "临别礼物"; } }

    public override string valueTips { get { return "死亡时有" + K("pr").value.P(100f).T() + "的概率爆炸，对周围造成" + K("attack").value.P(100f).T() + "伤害"; } }

    protected override void PropertyHandle()
    {
        // The chance is 30% per level and the damage is 10 per level, so level 2 gives 0.6 and 20.
        K("pr").baseValue = 0.3f * level;

        K("attack").baseValue = 10 * level;

        SE.boom.Init(5f, K("attack").value, 0, 0);
    }

    /// <summary>
    /// Can trigger on death, with a radius-5 boom centred on the role's body.
    /// </summary>
    protected override void OnDeadSelf()
    {
        if (K("pr").value.R())
        {
            SE.boom.Use(role.mainBody.effectPoint);
        }
    }
}
