/// <summary>
/// A skill reward as saved: code is "id,level".
/// </summary>
public class SkillSaveData
{
    public string id;
    public int level;

    public string code
    {
        get { return id + "," + level; }
        set
        {
            string[] codes = value.Split(',');
            id = codes[0];
            level = int.Parse(codes[1]);
        }
    }
}
