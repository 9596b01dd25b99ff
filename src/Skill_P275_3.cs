/// <summary>
/// Fills SE.defense with max HP (0.1 + 0.1 × level), block rate, defense, and physical and ice
/// resistance, then calls Use once in PropertyHandle. The tooltip falls back to empty text when the
/// defense tip is null.
/// </summary>
public class Skill_P275_3 : Skill
{
    public static string Name
    {
        get
        {
            return "水盾";
        }
    }

    public override string valueTips
    {
        get
        {
            return SE.defense.tip ?? "";
        }
    }

    protected override void PropertyHandle()
    {
        SE.defense.maxHP = level * 0.1f + 0.1f;
        SE.defense.blockRate = 0.6f;
        SE.defense.defense = level * 15 + 20;
        SE.defense.physical = 500;
        SE.defense.ice = 200;
        SE.defense.Use();
    }
}
