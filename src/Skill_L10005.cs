/*
 * Sets the equipDecomposeStuff4Rate role property to the rate, which is 0.1 per level, so level 4
 * passes 0.4.
 */
using static Extension;

public class Skill_L10005 : Skill
{
    public static new string Name { get { return "额外分解材料"; } }
    public override string valueTips { get { return "通过装备分解的紫色材料提高" + T(P(K("rate").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("rate").baseValue = level * 0.1f;
        SetRoleProperty("equipDecomposeStuff4Rate", K("rate").value);
    }
}
