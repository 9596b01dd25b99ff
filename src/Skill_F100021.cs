using System.Numerics;
using UnityEngine;

public class Skill_F100021 : Skill
{
    public static string Name => "莆系疗法";

    public override string valueTips => "所有敌方受到的治疗效果降低" + K("beCure").value.P(100f).T();

    protected override void PropertyHandle()
    {
        // The value is negative, so it lowers the healing that targets receive. The tip shows the
        // same stored value.
        SetRoleProperty("beCure", -0.8f);
    }

}
