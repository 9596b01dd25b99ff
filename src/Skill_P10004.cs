/// <summary>
/// Gives SE.attack a ballLife of 1 plus 0.1 per level, with baseValueMax 5, plus attack -0.2,
/// criticalChance 0.25 and speed 0.25. At level 10 the ballLife baseValue is 2.
/// </summary>
public class Skill_P10004 : Skill
{
    public static string Name => "攻击4";

    public override string valueTips => SE.attack.tip ?? "";

    protected override void PropertyHandle()
    {
        K("ballLife").baseValue = level * 0.1f + 1f;
        K("ballLife").baseValueMax = 5;
        SE.attack.attack = -0.2f;
        SE.attack.criticalChance = 0.25f;
        SE.attack.criticalDamage = 0.5f * level;
        SE.attack.speed = 0.25f;
        SE.attack.ballLife = K("ballLife").value;
        SE.attack.Use();
    }

}
