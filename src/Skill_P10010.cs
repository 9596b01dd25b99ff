/// <summary>
/// Raises SE.defense's maxHP by 0.2 plus 0.1 per level, then calls Use.
/// </summary>
public class Skill_P10010 : Skill
{
    public static string Name => "防御";

    public override string valueTips => SE.defense.tip ?? "";

    protected override void PropertyHandle()
    {
        SE.defense.maxHP = 0.1f * level + 0.2f;
        SE.defense.Use();
    }
}
