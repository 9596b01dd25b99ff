using UnityEngine;

/// <summary>
/// When the role is injured and its HP ratio is below K("life"), Use runs SE.injuryFree.
/// PropertyHandle takes the cooldown and the life threshold from per-level lists and initialises
/// injuryFree with that threshold and level + 10.
/// </summary>
public class Skill_P405_4 : Skill
{
    public static string Name
    {
        get
        {
            return "电磁屏障";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"当生命值低于{SN(K("life").value.P())}时，用闪电将自己环绕，{SE.injuryFree.tip}，{cooldownTip}";
        }
    }

    protected override void PropertyHandle()
    {
        thunder = 1;

        K(K_Cooldown).baseValueLevelList.Adds(30, 27, 24, 20);
        K("life").baseValueLevelList.Adds(0.5f, 0.6f, 0.7f, 0.8f);

        SE.injuryFree.Init(K("life").value, level + 10);
        SE.injuryFree.effectObject = Effect.ThunderShield1;
    }

    protected override void OnInjuredSelf(HurtData data)
    {
        // The comparison is strict, so an HP ratio exactly at the threshold does not trigger.
        if (role.mainBody.hpRatio < K("life").value)
        {
            Use();
        }
    }

    protected override void UseHandle()
    {
        SE.injuryFree.Use();
    }
}
