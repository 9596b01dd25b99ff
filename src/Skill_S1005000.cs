/// <summary>
/// Init listens on TreasureManager's onGetCommonMissionSkill event. Each time it fires, a roll
/// against Rate (set to 1) decides whether the player gains (int)(2 × level) gold, so level 3 gives
/// 6. Destroy removes the listener after the base cleanup, so the handler must not outlive the
/// skill.
/// </summary>
public class Skill_S1005000 : Skill
{
    static public string Name { get { return "第三只手"; } }
    public override string valueTips
    { get { return $"普通战斗结束额外掉落{Extension.T(K("Gold").value)}金币"; } }

    public override void Init()
    {
        Singleton<TreasureManager>.Instance.onGetCommonMissionSkill.AddListener(GetCommonMissionSkill);
    }

    void GetCommonMissionSkill()
    {
        if (Extension.R(K("Rate").value))
        {
            Singleton<PlayerManager>.Instance.AddGold((int)K("Gold").value);
        }
    }

    protected override void PropertyHandle()
    {
        K("Rate").baseValue = 1;
        K("Gold").baseValue = 2 * level;
    }

    public override void Destroy()
    {
        base.Destroy();
        Singleton<TreasureManager>.Instance.onGetCommonMissionSkill.RemoveListener(GetCommonMissionSkill);
    }
}
