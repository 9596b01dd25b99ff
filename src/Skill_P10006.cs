/// <summary>
/// Sets attack and fire to the same 0.2 plus 0.1 per level, so level 1 gives 0.3, then calls Use.
/// </summary>
public class Skill_P10006 : Skill
{
    public static string Name => "攻击（火）";

    public override string valueTips => SE.attack.tip ?? "";

    protected override void PropertyHandle()
    {
        SE.attack.attack = level * 0.1f + 0.2f;
        SE.attack.fire = level * 0.1f + 0.2f;
        SE.attack.Use();
    }

}
