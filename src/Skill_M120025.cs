/*
 * Handles the second boss transformation in the same way as M120023. On dying, it makes Body2
 * invincible, sets the attack to 0, removes itself, refreshes mainBody and tweens to the local
 * origin over 3 seconds. It then swaps Body2 for Body3 and adds enabled skills M120026, M120022,
 * M110041 and M120028.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 第二阶段变身
/// </summary>
[SkillInfo(SkillPartType.Boss, "b2002", "b2002_5", 1)]
public class Skill_M120025 : Skill
{
    public static string Name { get { return "第二阶段变身"; } }

    public override string valueTips { get { return "第二阶段变身"; } }

    protected override void OnDyingSelf(HurtData data)
    {
        role.transform.Find("Body2").GetComponent<Body>().AddLimit(RoleLimitType.Invincibility);

        data.attack = 0;

        skillController.RemoveSkill(this);

        role.mainBody.Refresh();
        role.transform.DOLocalMove(Vector3.zero, 3f).OnComplete(() =>
        {
            // Hiding Body2 disables its ShootPart objects, and their FSM12002_11 controllers then
            // destroy themselves.
            role.transform.Find("Body2").gameObject.SetActive(false);
            role.transform.Find("Body3").gameObject.SetActive(true);

            skillController.AddSkill("M120026", 1, -1).enabled = true;
            skillController.AddSkill("M120022", 1, -1).enabled = true;
            skillController.AddSkill("M110041", 1, -1).enabled = true;
            skillController.AddSkill("M120028", 1, -1).enabled = true;
        });
    }
}
