/// <summary>
/// Equipment skill that sets petAll to 1 on skill ids C008001 to C008004, after refreshing the
/// player's card controller when a player exists.
/// </summary>
public class Skill_T5104 : EquipSkill
{
    public static string Name {
        get { return "怒火倾泻"; }
    }

    public override string valueTips
    {
        get
        {
            return "当你喷火时，你的宠物也会一起进行喷火";
        }
    }

    protected override void PropertyHandle()
    {
        index = 3;

        if (player != null)
        {
            UpdateSkillChange(player.skillCardController);
        }
        SetSkillProperty("C008001", "petAll", 1f);
        SetSkillProperty("C008002", "petAll", 1f);
        SetSkillProperty("C008003", "petAll", 1f);
        SetSkillProperty("C008004", "petAll", 1f);
    }
}
