/*
 * When the owner dies and K("pr").value.R() holds (base 0.05), it spawns K("count").value monsters
 * (base 3) with id "267-2" around its position.
 */
using Assets.Scripts.Manager.Skill;

[SkillInfo(SkillPartType.Fight, "F100", "F100004", 1)]
public class Skill_F100004 : Skill
{
    public static string Name { get { return "死亡分裂"; } }

    public override string valueTips { get { return "死亡时有" + K("pr").value.P(100f).T() + "的概率分裂出" + K("count").value.T() + "个小怪物"; } }

    protected override void PropertyHandle()
    {
        K("pr").baseValue = 0.05f;
        K("count").baseValue = 3;
    }

    protected override void OnDeadSelf()
    {
        if (K("pr").value.R())
        {
            for (int i = 0; i < K("count").value; i++)
            {
                // Each offset is random in [0,155] on x and [-155,0] on y from the role's local
                // position. That point goes to world space through the parent, then into
                // monsterRange's local space for AddMonster.
                var point = role.transform.parent.TransformPoint(role.transform.localPosition + new UnityEngine.Vector3(UnityEngine.Random.value * 155, -UnityEngine.Random.value * 155));
                var p = scene.monsterRange.transform.InverseTransformPoint(point);
                scene.sceneController.AddMonster("267-2", p);
            }
        }
    }
}
