/// <summary>
/// Equipment skill that toggles a buff every cycle of 5. If no buff with its id exists, it adds one
/// lasting K("time") whose attack is the player's defense times K("attack"). Otherwise it removes
/// the existing buff.
/// </summary>
public class Skill_T5106 : EquipSkill
{
    public static string Name {
        get { return "以守为攻"; }
    }

    public override string valueTips
    {
        get
        {
            return "每有1点防御力，攻击力增加" + SN(K("attack").value.P());
        }
    }

    protected override void PropertyHandle()
    {
        index = 3;
        // Example: level 4 gives 0.02, so 200 defense becomes 4 attack.
        K("attack").baseValue = 0.005f * level;
        K("time").baseValue = 3;
        cycleTime = 5;
        isCycleLoop = true;
    }

    protected override void CycleLoop()
    {
        if (!role.buffController.HasBuff(id))
        {
            Buff buff = new Buff(this, K("time").value);
            buff.id = id;
            buff.SetProperty("attack", player.property.defense.value * K("attack").value, true);
            role.buffController.AddBuff(buff);
        }
        else
        {
            role.buffController.RemoveBuff(id);
        }
    }
}
