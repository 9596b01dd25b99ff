/// <summary>
/// Sets SE.defense's blockRate and blockValue from K values of 0.1 plus 0.01 per level, each with
/// baseValueMax 0.5, and its maxHP to 0.05 per level. Level 40 reaches 0.5.
/// </summary>
public class Skill_P10011 : Skill
{
    public static string Name => "防御1";

    public override string valueTips => SE.defense.tip ?? "";

    protected override void PropertyHandle()
    {
        K("blockRate").baseValue = level * 0.01f + 0.1f;
        K("blockRate").baseValueMax = 0.5f;
        K("blockValue").baseValue = level * 0.01f + 0.1f;
        K("blockValue").baseValueMax = 0.5f;
        SE.defense.maxHP = 0.05f * level;
        SE.defense.blockRate = K("blockRate").value;
        SE.defense.blockValue = K("blockValue").value;
        SE.defense.Use();
    }

}
