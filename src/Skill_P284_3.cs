/// <summary>
/// Sets SE.attack's attack, critical chance, critical damage and fire values from the level, then
/// calls Use once in PropertyHandle. For example, at level 2 fire is 0.2 + 1.0 = 1.2.
/// </summary>
public class Skill_P284_3 : Skill
{
    public static string Name
    {
        get
        {
            return "烈焰";
        }
    }

    public override string valueTips
    {
        get
        {
            return SE.attack.tip ?? "";
        }
    }

    protected override void PropertyHandle()
    {
        SE.attack.attack = level * 0.2f;
        SE.attack.criticalChance = 0.2f;
        SE.attack.criticalDamage = level * 0.25f + 0.25f;
        SE.attack.fire = 0.2f + level * 0.5f;
        SE.attack.Use();
    }
}
