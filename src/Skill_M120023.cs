/*
 * Handles the first boss transformation when the boss would die. It makes Body1 invincible, sets
 * the hit's attack to 0, removes this skill, refreshes mainBody and tweens the role to its local
 * origin over 3 seconds. When the tween ends, it hides Body1, shows Body2 and adds skills M120024,
 * M120025 and M120027, each enabled.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 第一阶段变身
/// </summary>
[SkillInfo(SkillPartType.Boss, "b2002", "b2002_3", 1)]
public class Skill_M120023 : Skill
{
    public static string Name { get { return "第一阶段变身"; } }

    public override string valueTips { get { return "第一阶段变身"; } }

    protected override void OnDyingSelf(HurtData data)
    {
        role.transform.Find("Body1").GetComponent<Body>().AddLimit(RoleLimitType.Invincibility);

        data.attack = 0;

        skillController.RemoveSkill(this);

        role.mainBody.Refresh();
        role.transform.DOLocalMove(Vector3.zero, 3f).OnComplete(() =>
        {
            role.transform.Find("Body1").gameObject.SetActive(false);
            role.transform.Find("Body2").gameObject.SetActive(true);

            skillController.AddSkill("M120024", 1, -1).enabled = true;

            skillController.AddSkill("M120025", 1, -1).enabled = true;
            skillController.AddSkill("M120027", 1, -1).enabled = true;
        });
    }
}
