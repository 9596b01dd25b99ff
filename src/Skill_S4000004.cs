/*
 * Makes a lightning chain that hits a Frost target strip the Frost and lower the chain's curCount
 * by one. PropertyHandle removes the handler from every card skill's lightning chain, runs
 * UpdateSkillChange, then adds it back. This means repeated calls do not stack the handler.
 */
using UnityEngine;

/// <summary>
/// 导电玉石
/// </summary>
public class Skill_S4000004 : Skill
{
    public static string Name => "导电玉石";

    public override string valueTips => $"闪电链击中冰霜单位不记入次数，移除该冰霜效果";

    protected override void PropertyHandle()
    {
        // Until the player and its skill card controller exist, nothing is hooked.
        if (player == null || player.skillCardController == null)
        {
            return;
        }
        foreach (Skill i in player.skillCardController.skillList)
        {
            i.SE.lightningChain.onHitBody -= OnLightningChainHit;
        }
        UpdateSkillChange(player.skillCardController);
        foreach (Skill i in player.skillCardController.skillList)
        {
            i.SE.lightningChain.onHitBody += OnLightningChainHit;
        }
    }

    void OnLightningChainHit(Body b, LightningChainEffect lce)
    {
        if (Buff.HasBuffEffect(b.role, BuffEffectType.Frost))
        {
            lce.curCount--;
            b.buffController.RemoveEffectBuff(BuffEffectType.Frost);
        }
    }
}
