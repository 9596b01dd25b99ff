/// <summary>
/// Configures SE.attack and then SE.defense from the level, calling each one's Use right after its
/// values are set. The tooltip joins the two tips on separate lines.
/// </summary>
public class Skill_P299_4 : Skill
{
    public static string Name
    {
        get
        {
            return "超强力量";
        }
    }

    public override string valueTips
    {
        get
        {
            return SE.attack.tip + "\n" + SE.defense.tip;
        }
    }

    protected override void PropertyHandle()
    {
        SE.attack.attack = level * 0.1f + 0.2f;
        SE.attack.criticalChance = 0.1f;
        SE.attack.criticalDamage = level * 0.3f;
        SE.attack.speed = 0.2f;
        SE.attack.Use();

        // At level 1 max HP is 0.2 + 0.2 = 0.4 and defense is 25 + 20 = 45.
        SE.defense.maxHP = 0.2f + level * 0.2f;
        SE.defense.blockRate = 0.5f;
        SE.defense.defense = level * 25 + 20;
        SE.defense.physical = 500;
        SE.defense.fire = 200;
        SE.defense.ice = 200;
        SE.defense.thunder = 200;
        SE.defense.Use();
    }
}
