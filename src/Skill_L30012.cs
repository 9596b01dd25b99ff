/*
 * Turns each element's hurtElement value into a stat bonus passed with the true flag: fire becomes
 * attack, ice becomes maxHP, thunder becomes attackSpeed and physical becomes defense. The rate is
 * 0.01 per level. Arrow level-ups call UpdateLevel, and without an owner only the rate is set.
 */
using static Extension;

public class Skill_L30012 : Skill
{
    public static new string Name { get { return "元素爆裂"; } }
    public override string valueTips { get { return "每一个元素球可以增强自己的能力\n火元素提高" + T(P(K("rate").value))
                + "攻击\n冰元素提高" + T(P(K("rate").value))
                + "生命\n雷元素提高" + T(P(K("rate").value))
                + "攻速\n土元素提高" + T(P(K("rate").value)) + "防御"; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("rate").baseValue = level * 0.01f;
        if (role == null)
            return;
        // At level 3 the rate is 0.03, so a fire value of 4 passes 0.12 attack.
        SetRoleProperty("attack", K("rate").value * role.attackController.hurtElement.fire, true);
        SetRoleProperty("maxHP", K("rate").value * role.attackController.hurtElement.ice, true);
        SetRoleProperty("attackSpeed", K("rate").value * role.attackController.hurtElement.thunder, true);
        SetRoleProperty("defense", K("rate").value * role.attackController.hurtElement.physical, true);
    }
    /// <summary>
    /// 玩家升级
    /// </summary>
    protected override void OnPlayerArrowLeveUp()
    {
        UpdateLevel();
    }
}
