/*
 * When the owner dies and K("pr").value.R() holds, it damages its own mainBody for its full hpMax.
 * It then spawns a fire effect scaled 30 times and hurts every unit from GetAllSurvivalAlly(true)
 * with K("attack").value (base 4).
 */
using Assets.Scripts.Entity.EquipmentItem.Re;
using Assets.Scripts.Manager.Skill;

[SkillInfo(SkillPartType.Fight, "F100", "F100003", 1)]
public class Skill_F100003 : Skill
{
    public static string Name { get { return "死亡自爆"; } }

    public override string valueTips { get { return "死亡时有" + K("pr").value.P(100f).T() + "自爆，对所有敌人造成" + K("attack").value.P(100f).T() + "伤害"; } }

    protected override void PropertyHandle()
    {
        // The chance scales with level, so level 3 gives 0.03.
        K("pr").baseValue = 0.01f * level;
        K("attack").baseValue = 4;
    }

    protected override void OnDeadSelf()
    {
        if (K("pr").value.R())
        {
            role.mainBody.Hurt(role.mainBody.hpMax, 0, 0, null, null, null);

            // The effect lasts .5 and sits at the body's effectPoint.
            CreateEffect(Effect.MapBoomFire, role.mainBody.effectPoint, .5f).transform.localScale = new UnityEngine.Vector3(30, 30, 30);

            Hurt(MissionManager.GetAllSurvivalAlly(true), K("attack").value, 0, 0);
        }
    }
}
