/*
 * Sets the equipDecomposeStuff3By5Rate role property to the rate, at 0.02 per level, so level 5
 * passes 0.1. The tip shows the same rate.
 */
using static Extension;

public class Skill_L10006 : Skill
{
    public static new string Name { get { return "强化材料分解"; } }
    public override string valueTips { get { return "分解橙色装备有" + T(P(K("rate").value)) + "的概率分解出红色材料"; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("rate").baseValue = level * 0.02f;
        SetRoleProperty("equipDecomposeStuff3By5Rate", K("rate").value);
    }
}
