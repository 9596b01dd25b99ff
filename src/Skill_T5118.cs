/// <summary>
/// Every cycle of 3, adds a buff of length 3 granting injuryFree of K("injuryFree") and max hp from
/// player.hpMax.M with K("hp").
/// </summary>
public class Skill_T5118 : EquipSkill
{
    public static string Name {
        get { return "万众一心"; }
    }

    public override string valueTips
    {
        get
        {
            return "宠物最大生命值提高相当于小鸡最大生命值的" + K("hp").value.P().T() + "，并获得" + K("injuryFree").value.P().T() + "的免伤";
        }
    }

    protected override void PropertyHandle()
    {
        index = 1;
        // Example: level 5 gives injuryFree 0.85 and hp 0.9.
        K("injuryFree").baseValue = 0.01f * level + 0.8f;
        K("hp").baseValue = 0.02f * level + 0.8f;
        cycleTime = 3f;
        isCycleLoop = true;
    }

    protected override void CycleLoop()
    {
        // This buff gets no id and no HasBuff check, so each cycle adds a separate buff.
        Buff buff = new Buff(this, 3f);
        buff.SetInjuryFree(K("injuryFree").value);
        buff.SetMaxHP(player.hpMax.M(K("hp").value));
        role.buffController.AddBuff(buff);
    }
}
