/*
 * Sets the attack property for each of physical, fire, ice and thunder to the rate times that
 * element's hurtElement value on the owner's attack controller. The rate is 0.2 per level, and
 * without an owner only the rate is set.
 */
using static Extension;

public class Skill_L30007 : Skill
{
    public static new string Name { get { return "元素融合"; } }
    public override string valueTips { get { return "每有一个对应技能获得的元素球，对应元素伤害提高" + T(P(K("rate").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("rate").baseValue = level * 0.2f;
        if (role != null)
        {
            // At level 2 the rate is 0.4, so a physical value of 3 passes 1.2. Each element uses
            // its own hurtElement field.
            SetRoleProperty("physicalAttack", K("rate").value * role.attackController.hurtElement.physical);
            SetRoleProperty("fireAttack", K("rate").value * role.attackController.hurtElement.fire);
            SetRoleProperty("iceAttack", K("rate").value * role.attackController.hurtElement.ice);
            SetRoleProperty("thunderAttack", K("rate").value * role.attackController.hurtElement.thunder);
        }
    }
}
