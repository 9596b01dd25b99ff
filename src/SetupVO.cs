using System;
using UnityEngine;

/// <summary>
/// Saved settings ("Setup" key). Parse turns a SetupVO into its JSON code and a code back into a
/// SetupVO, so SetupManager.code reads back what it wrote.
/// </summary>
[Serializable]
public class SetupVO
{
    public float volume;
    public bool isOpenVolume;
    public bool isOpenHurtText;
    public bool isOpenBloodbar;

    public static string Parse(SetupVO vo)
    {
        return JsonUtility.ToJson(vo);
    }

    public static SetupVO Parse(string code)
    {
        return JsonUtility.FromJson<SetupVO>(code);
    }
}
