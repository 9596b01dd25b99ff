/// <summary>
/// At scene start, adds a buff of length 9999 with attack of maxMP / K("mp") * K("attack"),
/// computed once from max mp at that moment.
/// </summary>
public class Skill_T5120 : EquipSkill
{
    public static string Name {
        get { return "魔力涌动"; }
    }

    public override string valueTips
    {
        get
        {
            return "每有" + K("mp").value.T() + "点魔法最大值提高攻击力" + K("attack").value.P().T();
        }
    }

    protected override void PropertyHandle()
    {
        index = 1;
        K("mp").baseValue = 1000;
        // Example: at level 0, 3000 max mp gives 3000 / 1000 * 0.2 = 0.6; nothing floors the
        // quotient, so 1500 gives 0.3.
        K("attack").baseValue = 0.02f * level + 0.2f;
    }

    protected override void OnSceneStart()
    {
        Buff buff = new Buff(this, 9999);
        buff.SetAttack(role.property.maxMP.value / K("mp").value * K("attack").value);
        role.buffController.AddBuff(buff);
    }
}
