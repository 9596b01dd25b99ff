using System;
using UnityEngine;

/// <summary>
/// Saved form of one skill, stored as JSON (exp is a string because it is a BigInteger).
/// </summary>
[Serializable]
public class SkillVO
{
    public string id;
    public int level;
    public string exp;
    public bool isLock;
    public int index;

    public static string Parse(Skill skill)
    {
        SkillVO vo = new SkillVO();
        vo.id = skill.id;
        vo.level = skill.levelOriginal;
        vo.exp = skill.exp.ToString();
        vo.isLock = skill.isLock;
        vo.index = skill.index;
        return JsonUtility.ToJson(vo);
    }

    public static SkillVO Parse(string code)
    {
        return JsonUtility.FromJson<SkillVO>(code);
    }
}
