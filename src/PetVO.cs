using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Saved form of a pet, as JSON. id is the pet model id and level its level; the shop writes only
/// these two. An owned pet also keeps its instance id (guid, the PlayerPrefs key it is stored
/// under), exp, lock, its random skills and its battle slot (x = slot, y = row, 0 = resting).
/// </summary>
[Serializable]
public class PetVO
{
    public string id;
    public int level = 1;
    public string guid = "";
    public string exp = "0";
    public bool isLock;
    public string skills = "";
    public float x;
    public float y;

    public static string Parse(Pet pet)
    {
        PetVO vo = new PetVO();
        vo.id = pet.modelId;
        vo.level = pet.level;
        vo.guid = pet.id;
        vo.exp = pet.exp.ToString();
        vo.isLock = pet.isLock;
        vo.skills = string.Join(",", pet.skills);
        vo.x = pet.battlePosition.x;
        vo.y = pet.battlePosition.y;
        return JsonUtility.ToJson(vo);
    }

    public static PetVO Parse(string code)
    {
        return JsonUtility.FromJson<PetVO>(code);
    }

    public List<string> skillList
    {
        get { return new List<string>(skills.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)); }
    }
}
