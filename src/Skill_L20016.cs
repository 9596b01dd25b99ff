/*
 * Sets the dodge role property to 0.02 per level, so level 5 passes 0.1, and the tip shows that
 * value.
 */
using static Extension;

/// <summary>
/// 闪避
/// </summary>
public class Skill_L20016 : Skill
{
    public static new string Name { get { return "闪避"; } }
    public override string valueTips { get { return "闪避提高" + T(P(K("dodge").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("dodge", level * 0.02f);
    }
}
