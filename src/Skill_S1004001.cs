/// <summary>
/// Init subscribes to the mission's onMonsterAdd event. Each added monster rolls against rate,
/// which is fixed at 0.1. On success its main body takes 5 × level attack, so level 3 deals 15.
/// Destroy removes the handler after the base cleanup.
/// </summary>
public class Skill_S1004001 : Skill 
{
    static public string Name { get { return "木棒"; } }
    public override string valueTips
    { get { return $"进场的怪物有{Extension.T(Extension.P(K("rate").value, 100f))}的概率被猛烈敲击，造成{SN(Extension.P(K("attack").value, 100f))}{hurtElement.E}伤害"; } }

    public override void Init()
    {
        mission.onMonsterAdd.AddListener(OnAddMonster);
    }

    void OnAddMonster(Monster m)
    {
        if (Extension.R(K("rate").value))
        {
            base.Hurt(m.mainBody, K("attack").value);
        }
    }

    protected override void PropertyHandle()
    {
        K("attack").baseValue = 5 * level;
        K("rate").baseValue = 0.1f;
    }

    public override void Destroy()
    {
        base.Destroy();
        mission.onMonsterAdd.RemoveListener(OnAddMonster);
    }
}
