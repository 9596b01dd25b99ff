/*
 * Drops a large lightning strike when the attack-before hook runs, with 0.05 stored as its chance.
 * The strike lands at a random x within the pet-top rect, at that rect's local y. Kills by this
 * exact skill on monsters that are not yet corpses leave a thunder corpse at the strike's attack
 * point.
 */
using UnityEngine;

public class Skill_S3200002 : Skill
{
    public static string Name => "托尔的锤子";

    public override string simpleTips => $"由于内心充满了正义，你轻松的拿起了它";

    public override string valueTips => $"攻击时有小概率触发一个巨大的闪电";

    protected override void PropertyHandle()
    {
        this.K(K_AttackBeforePR).baseValue = 0.05f;
        this.SE.shockingThunderclap.Init(10);
    }
    protected override void OnAttackBefore()
    {
        Rect rect = MonoSingleton<SceneManager>.Instance.petTopRect.rect;
        SE.shockingThunderclap.Use(new Vector2(Random.Range(rect.xMax, rect.xMin), MonoSingleton<SceneManager>.Instance.petTopRect.localPosition.y));
    }

    protected override void OnMonsterDead(HurtData data)
    {
        if(data.source is Skill && (data.source as Skill) == this && data.dead && !(((Monster)
            data.sufferBody.role).isCorpse))
        {
            CorpseManager.CreateCorpseThunder((Monster)data.sufferBody.role, SE.shockingThunderclap.attackPoint, new Vector2(500f, 1000f));
        }
    }
}
