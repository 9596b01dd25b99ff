/*
 * Grants S2000209 at level 1 when S2000201, S1002002 and S2000202 each have a count of exactly
 * one, and this skill's own id is among them. Init subscribes to artifact updates only while
 * S2000209 is missing, and it checks right away. Every update re-runs the check, and the listener
 * is removed after the grant or in Destroy.
 */
using UnityEngine;

public class Skill_S2000201 : Skill
{
    public static string Name => "录音机";

    public override string valueTips => $"高级录音机，无损音质";

    public override void Init()
    {
        if (Singleton<PlayerManager>.Instance.skillArtifactController.GetSkills("S2000209").Count == 0)
        {
            Singleton<PlayerManager>.Instance.onUpdateArtifactSkill.AddListener(UpdateArtifactSkill);
            Test();
        }
    }

    void UpdateArtifactSkill(string v)
    {
        Test();
    }
    void Test()
    {
        if (Singleton<PlayerManager>.Instance.skillArtifactController.GetSkills("S2000201").Count == 1 &&
            Singleton<PlayerManager>.Instance.skillArtifactController.GetSkills("S1002002").Count == 1 &&
            Singleton<PlayerManager>.Instance.skillArtifactController.GetSkills("S2000202").Count == 1)
        {
            Singleton<PlayerManager>.Instance.onUpdateArtifactSkill.RemoveListener(UpdateArtifactSkill);
            Singleton<PlayerManager>.Instance.skillArtifactController.AddSkill("S2000209", 1);
        }
    }

    public override void Destroy()
    {
        base.Destroy();
        Singleton<PlayerManager>.Instance.onUpdateArtifactSkill.RemoveListener(UpdateArtifactSkill);
    }
}
