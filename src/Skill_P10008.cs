/// <summary>
/// Sets SE.attack's speed to a fixed 0.5 and its thunder to 0.2 plus 0.1 per level, then calls Use.
/// </summary>
public class Skill_P10008 : Skill
{
    public static string Name => "攻击（雷）";

    public override string valueTips => SE.attack.tip ?? "";

    protected override void PropertyHandle()
    {
        SE.attack.speed = 0.5f;
        SE.attack.thunder = level * 0.1f + 0.2f;
        SE.attack.Use();
    }

}
