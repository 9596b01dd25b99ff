/// <summary>
/// Equipment skill that sets the pet property to 1 on skill ids C009001 to C009005, after
/// refreshing the player's card controller when a player exists.
/// </summary>
public class Skill_T5103 : EquipSkill
{
    public static string Name {
        get { return "群体反击"; }
    }

    public override string valueTips
    {
        get
        {
            return "所有宠物获得你的反击效果";
        }
    }

    protected override void PropertyHandle()
    {
        index = 2;

        if (player != null)
        {
            UpdateSkillChange(player.skillCardController);
        }
        SetSkillProperty("C009001", "pet", 1f);
        SetSkillProperty("C009002", "pet", 1f);
        SetSkillProperty("C009003", "pet", 1f);
        SetSkillProperty("C009004", "pet", 1f);
        SetSkillProperty("C009005", "pet", 1f);
    }
}
