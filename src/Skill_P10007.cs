/// <summary>
/// Sets SE.attack's criticalChance to 0.2, its criticalDamage to 0.3 plus 0.3 per level, and its
/// ice to 0.2 plus 0.1 per level.
/// </summary>
public class Skill_P10007 : Skill
{
    public static string Name => "攻击（冰）";

    public override string valueTips => SE.attack.tip ?? "";

    protected override void PropertyHandle()
    {
        SE.attack.criticalChance = 0.2f;
        SE.attack.criticalDamage = level * 0.3f + 0.3f;
        SE.attack.ice = level * 0.1f + 0.2f;
        SE.attack.Use();
    }

}
