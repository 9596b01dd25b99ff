using System.Collections.Generic;

/// <summary>
/// A synthesis recipe: the ingredient ids in list make skill.
/// </summary>
public class SkillFormula
{
    public string id;
    public List<string> list = new List<string>();
    public Skill skill;
    public bool isLock;
    /// <summary>
    /// Ingredients matched by the last Has call; formulas are sorted by it.
    /// </summary>
    public int hasCount;

    /// <summary>
    /// True when the skills cover every ingredient, each owned skill matching one ingredient.
    /// </summary>
    public bool Has(List<Skill> skills)
    {
        List<string> ids = new List<string>();
        foreach (Skill s in skills)
        {
            ids.Add(s.id);
        }
        hasCount = 0;
        foreach (string item in list)
        {
            if (ids.Remove(item))
            {
                hasCount++;
            }
        }
        return hasCount >= list.Count;
    }

    /// <summary>
    /// True when the skills are exactly the ingredients, no more and no fewer.
    /// </summary>
    public bool Same(List<Skill> skills)
    {
        return skills.Count == list.Count && Has(skills);
    }
}
