/*
 * Grants skill S1100025 at level 1 once the artifact controller reports exactly one each of
 * S1100022, S1100023 and S1100024. Init subscribes to artifact updates only while S1100025 is
 * absent, and it runs the check at once so pieces already held count immediately. Each later
 * update repeats the check, and the listener is dropped on success or in Destroy.
 */
using UnityEngine;

public class Skill_S1100021 : Skill
{
    public static string Name => "一条1";

    public override string valueTips => $"小鸡一条，好像没有什么用";

    public override void Init()
    {
        if(Singleton<PlayerManager>.Instance.skillArtifactController.GetSkills("S1100025").Count == 0)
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
        if (Singleton<PlayerManager>.Instance.skillArtifactController.GetSkills("S1100022").Count == 1 &&
            Singleton<PlayerManager>.Instance.skillArtifactController.GetSkills("S1100023").Count == 1 &&
            Singleton<PlayerManager>.Instance.skillArtifactController.GetSkills("S1100024").Count == 1)
        {
            Singleton<PlayerManager>.Instance.onUpdateArtifactSkill.RemoveListener(UpdateArtifactSkill);
            Singleton<PlayerManager>.Instance.skillArtifactController.AddSkill("S1100025", 1);
        }
    }

    public override void Destroy()
    {
        base.Destroy();
        Singleton<PlayerManager>.Instance.onUpdateArtifactSkill.RemoveListener(UpdateArtifactSkill);
    }
}
