/*
 * Sets the resistance for each of physical, fire, ice and thunder to the rate times that element's
 * hurtElement value on the owner's attack controller. The rate is 5 per level, and without an
 * owner only the rate is set.
 */
using static Extension;

public class Skill_L30016 : Skill
{
    public static new string Name { get { return "元素抗性"; } }
    public override string valueTips { get { return "每有一个对应技能获得的元素球，对应元素抗性提高" + T(K("rate").value); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("rate").baseValue = level * 5f;
        if (role != null)
        {
            // At level 2 the rate is 10, so a physical value of 3 passes 30 physicalResistance.
            SetRoleProperty("physicalResistance", K("rate").value * role.attackController.hurtElement.physical);
            SetRoleProperty("fireResistance", K("rate").value * role.attackController.hurtElement.fire);
            SetRoleProperty("iceResistance", K("rate").value * role.attackController.hurtElement.ice);
            SetRoleProperty("thunderResistance", K("rate").value * role.attackController.hurtElement.thunder);
        }
    }
}
