/// <summary>
/// On every attack hit, passes the struck body to SE.repelBlast. PropertyHandle sets the hit chance
/// to 0.25 and initialises repelBlast with 0.2 × level as its first argument, for example 0.6 at
/// level 3.
/// </summary>
public class Skill_P19208 : Skill
{
    public static string Name
    {
        get
        {
            return "重击";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"攻击有{SN(K(K_AttackHitPR).value.P())}{SE.repelBlast.tip}";
        }
    }

    protected override void PropertyHandle()
    {
        K(K_AttackHitPR).baseValue = 0.25f;
        SE.repelBlast.Init(0.2f * level, 3, 2);
    }

    protected override void OnAttackHit(HurtData data)
    {
        SE.repelBlast.Use(data.sufferBody);
    }
}
