/// <summary>
/// On every hit, with K_AttackHitPR at 1, applies SE.defenseBuff to the target's role. The buff is
/// initialized with 5 and -20 per level minus 30, so level 1 gives -50.
/// </summary>
public class Skill_P11000 : Skill
{
    public static string Name => "破甲";

    public override string valueTips => "宠物攻击敌方单位时，" + SE.defenseBuff.tip;

    protected override void PropertyHandle()
    {
        K(K_AttackHitPR).baseValue = 1f;
        SE.defenseBuff.Init(5f, -level * 20 - 30); 
    }

    protected override void OnAttackHit(HurtData data)
    {
        SE.defenseBuff.Use(data.sufferBody.role);
    }
}
