/// <summary>
/// Sets SE.attack's critical chance from a capped value and its critical damage from the level,
/// then calls Use. The chance reaches its 0.6 cap from level 29, since 0.02 × 28.5 + 0.03 = 0.6.
/// </summary>
public class Skill_P409_3 : Skill
{
    public static string Name
    {
        get
        {
            return "狼怒";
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
        K("criticalChance").baseValue = level * 0.02f + 0.03f;
        K("criticalChance").baseValueMax = 0.6f;
        SE.attack.criticalChance = K("criticalChance").value;
        SE.attack.criticalDamage = level * 0.5f + 0.15f;
        SE.attack.Use();
    }
}
