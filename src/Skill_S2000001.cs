/*
 * Adds S2000009 at level 1 when S2000002, S2000003 and S2000004 each have a count of exactly one
 * in the artifact controller. Init listens for artifact updates only if S2000009 is not held yet,
 * and it checks immediately. Each update re-checks, and a count of zero or two for any piece
 * blocks the grant. The listener is removed once the grant happens or in Destroy.
 */
using UnityEngine;

public class Skill_S2000001 : Skill
{
    public static string Name => "键盘";

    public override string valueTips => $"一副机械键盘，打起字来噼里啪啦的，还缺少一个鼠标";

    public override void Init()
    {
        if ((Singleton<PlayerManager>.Instance.skillArtifactController.GetSkills("S2000009").Count == 0))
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
        if (Singleton<PlayerManager>.Instance.skillArtifactController.GetSkills("S2000002").Count == 1 && 
            Singleton<PlayerManager>.Instance.skillArtifactController.GetSkills("S2000003").Count == 1 && 
            Singleton<PlayerManager>.Instance.skillArtifactController.GetSkills("S2000004").Count == 1)
        {
            Singleton<PlayerManager>.Instance.onUpdateArtifactSkill.RemoveListener(UpdateArtifactSkill);
            Singleton<PlayerManager>.Instance.skillArtifactController.AddSkill("S2000009", 1);
        }
    }

    public override void Destroy()
    {
        base.Destroy();
        Singleton<PlayerManager>.Instance.onUpdateArtifactSkill.RemoveListener(UpdateArtifactSkill);
    }
}
