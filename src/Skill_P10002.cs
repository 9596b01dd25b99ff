/// <summary>
/// Gives SE.attack a fixed 0.25 criticalChance and 0.5 criticalDamage per level, then calls Use.
/// </summary>
public class Skill_P10002 : Skill
{
    public static string Name => "攻击2";

    public override string valueTips => SE.attack.tip ?? "";

    protected override void PropertyHandle()
    {
        SE.attack.criticalChance = 0.25f;
        SE.attack.criticalDamage = 0.5f * level;
        SE.attack.Use();
    }

}
