/// <summary>
/// Equipment skill that listens to the player's skill card onUse event. Whenever a card with an id
/// from C012001 to C012006 is used, it calls Use, whose UseHandle adds a fireAttack buff of
/// K("attack") lasting K("time").
/// </summary>
public class Skill_T5109 : EquipSkill
{
    public static string Name {
        get { return "炎爆精通"; }
    }

    public override string valueTips
    {
        get
        {
            return "每发射一个炎爆术，你的火焰伤害提高" + SN(K("attack").value.P()) + "，持续4秒";
        }
    }

    public override void Init()
    {
        PlayerManager.Instance.player.skillCardController.onUse.AddListener(OnCardUse);
    }

    private void OnCardUse(Skill skill)
    {
        if (skill.id == "C012001" || skill.id == "C012002" || skill.id == "C012003" || skill.id == "C012004" || skill.id == "C012005" || skill.id == "C012006")
        {
            Use();
        }
    }

    /// <summary>
    /// Removes the listener when the item comes off.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();
        PlayerManager.Instance.player.skillCardController.onUse.RemoveListener(OnCardUse);
    }

    protected override void PropertyHandle()
    {
        index = 1;
        // Example: level 5 gives 4 + 1 = 5.
        K("attack").baseValue = 4f + 0.2f * level;
        K("time").baseValue = 4f; ;
    }

    protected override void UseHandle()
    {
        Buff buff = new Buff(this, K("time").value);
        // A fresh guid id per cast means repeated casts add separate buffs, not one replaced buff.
        buff.id = NumberUtils.GetGuid();
        buff.SetProperty("fireAttack", K("attack").value);
        role.buffController.AddBuff(buff);
    }
}
