/// <summary>
/// Raises SE.attack's attack and fire by 0.2 plus 0.1 per level each, so level 3 gives 0.5.
/// </summary>
public class Skill_P10005 : Skill
{
    public static string Name => "攻击5";

    public override string valueTips => SE.attack.tip ?? "";

    protected override void PropertyHandle()
    {
        SE.attack.attack = level * 0.1f + 0.2f;
        SE.attack.fire = level * 0.1f + 0.2f;
        SE.attack.Use();
    }

}
