public class Skill_T5107 : EquipSkill
{
    public static string Name {
        get { return "宠物出战"; }
    }

    public override string valueTips
    {
        get
        {
            return "可出战宠物数量加2";
        }
    }

    protected override void PropertyHandle()
    {
        index = 1;
        // Raises the allowed battle pet count by 2.
        SetRoleProperty("battlePetCount", 2f);
    }
}
