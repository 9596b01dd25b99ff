/*
 * Every hit, with K_AttackHitPR and K_AttackBeforePR both at 1, gives the target a sufferAttack
 * buff of SufferAttack lasting ContinueTime seconds.
 */
using UnityEngine;

public class Skill_P11002 : Skill
{
    public static string Name => "弹射易伤";

    protected override void PropertyHandle()
    {
        K(K_AttackHitPR).baseValue = 1f;
        K(K_AttackBeforePR).baseValue = 1f;
        // Level 2 gives 3.2 seconds and a SufferAttack of 0.3.
        K("ContinueTime").baseValue = 3f + level * 0.1f;
        K("SufferAttack").baseValue = level * 0.05f + 0.2f;
    }

    // 增伤
    protected override void OnAttackHit(HurtData data)
    {
        Buff buff = new Buff(this, K("ContinueTime").value);
        // The buff key is lowercase sufferAttack, while the K key is SufferAttack; they are
        // separate names.
        buff.SetProperty("sufferAttack", K("SufferAttack").value, true);
        data.sufferBody.buffController.AddBuff(buff);
    }

    public override string valueTips => "宠物球每次弹射到怪物，使怪物获得易伤" + SN(K("SufferAttack").value.P(100f)) + "持续" + SN(K("ContinueTime").value) + "秒";
}
