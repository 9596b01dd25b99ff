/*
 * Moves a share of each hit taken into a delayed pool and drains that pool once a second. While
 * S2000009 is held, a kill can empty the pool. OnHurtSelf splits each hit, and CycleLoop applies
 * 30% of what remains to the main body on every tick. hasS2000009 is set in Init and refreshed by
 * the artifact-update listener until S2000009 appears.
 */
using UnityEngine;
using System.Numerics;

public class Skill_S2000209 : Skill
{
    public static string Name => "鸡你太美原声大碟";

    public override string valueTips => $"每天听着夸你美的歌，逐渐的让你的皮越来越厚" +
        $"\n受到所有伤害的{this.K("hp").value.P().T()}会延迟生效，在3秒内作用到你身上" +
        $"{(hasS2000009 ? $"\n键盘侠：每天被喷使你的头脑清醒。消灭敌人时{"20%".T()}的概率清空延迟伤害" : "")}";

    private bool hasS2000009;
    public override void Init()
    {
        if (Singleton<PlayerManager>.Instance.skillArtifactController.GetSkills("S2000009").Count == 0)
        {
            Singleton<PlayerManager>.Instance.onUpdateArtifactSkill.AddListener(UpdateArtifactSkill);
            hasS2000009 = false;
            return;
        }
        hasS2000009 = true;
    }
    /// <summary>
    /// Once S2000009 is found the listener unsubscribes itself; if it never appears, the listener
    /// stays until Destroy.
    /// </summary>
    void UpdateArtifactSkill(string v)
    {
        hasS2000009 = Singleton<PlayerManager>.Instance.skillArtifactController.GetSkills("S2000009").Count != 0;
        if (hasS2000009)
        {
            Singleton<PlayerManager>.Instance.onUpdateArtifactSkill.RemoveListener(UpdateArtifactSkill);
        }
    }
    public override void Destroy()
    {
        base.Destroy();
        Singleton<PlayerManager>.Instance.onUpdateArtifactSkill.RemoveListener(UpdateArtifactSkill);
    }
    protected override void PropertyHandle()
    {
        // With the base 0.55, a 100-damage hit lands 45 now and puts 55 in the pool; the next tick
        // applies 30% of that, about 16.
        K("hp").baseValue = 0.55f;
        cycleTime = 1;
        isCycleLoop = true;
    }

    private BigInteger hurtHP;
    protected override void CycleLoop()
    {
        if (hurtHP > 0)
        {
            BigInteger hp = hurtHP.M(0.3f);
            role.mainBody.Hurt(hp, 0, 0, null, null, null);
            hurtHP -= hp;
            if (hurtHP < 0) hurtHP = 0;
        }
    }
    protected override void OnHurtSelf(HurtData data)
    {
        BigInteger hp = data.attack.M(K("hp").value);
        hurtHP += hp;
        data.attack -= hp;
    }

    protected override void OnMonsterDead(HurtData data)
    {
        // Clearing sets the pool to zero, so deferred damage still waiting is never applied.
        if (hasS2000009 && Extension.R(0.2f))
        {
            hurtHP = 0;
        }
    }
}
