/*
 * Sets the injuryShieldMax role property to the skill level. The tip shows the injuryShieldMax
 * value, so level 2 passes 2.
 */
using static Extension;

public class Skill_L10007 : Skill
{
    public static new string Name { get { return "免伤盾上限"; } }
    public override string valueTips { get { return "免伤盾上限提高" + T(K("injuryShieldMax").value); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("injuryShieldMax", level);
    }
}
