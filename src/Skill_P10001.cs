/// <summary>
/// Sets SE.attack's attack to 0.2 and criticalDamage to 0.5 per level, then applies it with Use.
/// </summary>
public class Skill_P10001 : Skill
{
    public static string Name => "攻击1";

    public override string valueTips => SE.attack.tip ?? "";

    protected override void PropertyHandle()
    {
        SE.attack.attack = 0.2f * level;
        SE.attack.criticalDamage = 0.5f * level;
        SE.attack.Use();
    }

}
