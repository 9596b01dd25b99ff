/// <summary>
/// On every attack hit, applies SE.defenseBuff to the struck body's role. PropertyHandle sets it to
/// last 5 with an offset of -30 - 30 × level, which is -60 at level 1.
/// </summary>
public class Skill_P409_1 : Skill
{
    public static string Name
    {
        get
        {
            return "撕咬";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"攻击{SE.defenseBuff.tip}";
        }
    }

    protected override void PropertyHandle()
    {
        ice = 1;
        K(K_AttackHitPR).baseValue = 1;
        SE.defenseBuff.Init(
            time: 5,
            offset: -level * 30 - 30
        );
    }

    protected override void OnAttackHit(HurtData data)
    {
        SE.defenseBuff.Use(data.sufferBody.role);
    }
}
