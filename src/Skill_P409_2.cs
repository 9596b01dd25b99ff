/// <summary>
/// Adds 5 defense per level to the role at setup. Whenever the role is injured, it passes the hurt
/// data to SE.reflectAttack, which was initialised with K("attack") at 0.2 per level.
/// </summary>
public class Skill_P409_2 : Skill
{
    public static string Name
    {
        get
        {
            return "野性皮肤";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"当有敌人对你造成伤害时，{SE.reflectAttack.tip}。" +
                $"被动：防御力提高{K("defense").value.T()}";
        }
    }

    protected override void PropertyHandle()
    {
        ice = 1;
        SetRoleProperty("defense", level * 5, false);
        K("attack").baseValue = level * 0.2f;
        SE.reflectAttack.Init(K("attack").value);
    }

    protected override void OnInjuredSelf(HurtData data)
    {
        SE.reflectAttack.Use(data);
    }
}
