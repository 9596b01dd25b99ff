/*
 * When the owner dies and K("pr").value.R() holds, it fires the same ray shot as F100009 directly,
 * without going through Use().
 */
using Assets.Scripts.Manager.Skill;

[SkillInfo(SkillPartType.Fight, "F100", "F100010", 1)]
public class Skill_F100010 : Skill
{
    public static string Name { get { return "死亡赠礼"; } }

    public override string valueTips { get { return "死亡时有" + K("pr").value.P(100f).T() + "的概率立刻发射一颗子弹"; } }

    protected override void PropertyHandle()
    {
        // The chance is 0.1 per level, so level 10 gives 1.0.
        K("pr").baseValue = 0.1f * level;
    }

    protected override void OnDeadSelf()
    {
        if (K("pr").value.R())
        {
            (role.attackController as ShootBulletController).ShootRayHandle(Singleton<PlayerManager>.Instance.player.mainBody.effectPoint + new UnityEngine.Vector3(UnityEngine.Random.Range(-50, 50), 230, 0), 600);
        }
    }
}
