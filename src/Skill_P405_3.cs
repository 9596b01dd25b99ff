/// <summary>
/// Sets SE.defense's max HP, cure HP, defense and thunder resistance from the level, then calls Use
/// once in PropertyHandle. For example, at level 2 defense is 40 + 10 = 50.
/// </summary>
public class Skill_P405_3 : Skill
{
    public static string Name
    {
        get
        {
            return "电磁护盾";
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
        SE.defense.maxHP = level * 0.1f + 0.2f;
        SE.defense.cureHP = level * 5;
        SE.defense.defense = level * 20 + 10;
        SE.defense.thunder = 400;
        SE.defense.Use();
    }
}
