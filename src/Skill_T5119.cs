/// <summary>
/// At scene start, adds one buff of length 9999 whose attack is player attack bigValue passed
/// through M with K("attack").
/// </summary>
public class Skill_T5119 : EquipSkill
{
    public static string Name {
        get { return "众志成城"; }
    }

    public override string valueTips
    {
        get
        {
            return "宠物攻击额外获得小鸡攻击的" + K("attack").value.P().T();
        }
    }

    protected override void PropertyHandle()
    {
        index = 2;
        // Example: level 5 gives 0.3.
        K("attack").baseValue = 0.02f * level + 0.2f;
    }

    protected override void OnSceneStart()
    {
        Buff buff = new Buff(this, 9999);
        // The value is computed once per scene start, so later changes to player attack do not
        // reach this buff.
        buff.SetAttack(player.property.attack.bigValue.M(K("attack").value));
        role.buffController.AddBuff(buff);
    }
}
