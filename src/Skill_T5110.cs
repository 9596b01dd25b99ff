/// <summary>
/// Equipment skill that passes 1 for rateEquip6 to SetRoleProperty; its tip text is fixed and reads
/// no K value.
/// </summary>
public class Skill_T5110 : EquipSkill
{
    public static string Name {
        get { return "幻想"; }
    }

    public override string valueTips
    {
        get
        {
            return "攻击概率召唤“未遂”，效果就是一如往常那样什么也没有发生，但是真的什么也没有发生吗？";
        }
    }

    protected override void PropertyHandle()
    {
        index = 2;
        SetRoleProperty("rateEquip6", 1f);
    }
}
