/*
 * Same values as C018200, but a successful critical roll buffs every ally GetAllSurvivalAlly
 * returns instead of only the owner.
 */
using static Extension;

public class Skill_C018300 : Skill_C018200
{
    public static new string Name
    {
        get
        {
            return L("Skill_C018300_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C018300_Tip", base.valueTips);
        }
    }

    protected override void OnAttackHit(HurtData data)
    {
        if (data.crit && K("Pr").value.R())
        {
            var bodys = MissionManager.GetAllSurvivalAlly(true);
            foreach (var body in bodys)
            {
                // A new Buff is made for each ally rather than one shared object, each with the
                // same three properties and effect.
                var newBuff = new Buff(this, K("ContinueTime").value);
                newBuff.effectObject = Effect.FireBuff1;
                newBuff.SetProperty("attack", K("AttackRate").value);
                newBuff.SetProperty("attackSpeed", K("AttackSpeed").value);
                newBuff.SetProperty("criticalDamage", K("CriticalDamage").value);
                body.buffController.AddBuff(newBuff);
            }
        }
    }
}
