/*
 * When the owner is injured and K("pr").value.R() holds, it calls Use(). UseHandle then has the
 * role's ShootBulletController fire a ray from a point 230 units above the player's effectPoint,
 * with a random x offset in [-50,49].
 */
using Assets.Scripts.Manager.Skill;

[SkillInfo(SkillPartType.Fight, "F100", "F100009", 1)]
public class Skill_F100009 : Skill
{
    public static string Name { get { return "反射神经"; } }

    public override string valueTips { get { return "受到伤害时有" + K("pr").value.P(100f).T() + "的概率立刻发射一颗子弹"; } }

    protected override void PropertyHandle()
    {
        // The chance is 0.05 per level, so level 4 gives 0.2.
        K("pr").baseValue = 0.05f * level;

        // The base cooldown is 1.
        K(K_Cooldown).baseValue = 1;
    }

    protected override void OnInjuredSelf(HurtData data)
    {
        if (K("pr").value.R())
        {
            Use();
        }
    }

    protected override void UseHandle()
    {
        (role.attackController as ShootBulletController).ShootRayHandle(Singleton<PlayerManager>.Instance.player.mainBody.effectPoint + new UnityEngine.Vector3(UnityEngine.Random.Range(-50, 50), 230, 0), 600);
    }
}
