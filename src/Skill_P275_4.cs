using UnityEngine;

/// <summary>
/// When a pet dies, OnDyingPet stores that pet and calls Use. UseHandle starts a channel of
/// K("time") seconds, and its handler clears the pet's buffs, lifts its invincibility, refills its
/// HP and plays a revive effect at its effect point.
/// </summary>
public class Skill_P275_4 : Skill
{
    public static string Name
    {
        get
        {
            return "重生";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"当有宠物死亡时，引导{K("time").value.T()}秒然后将其复活，{cooldownTip}";
        }
    }

    /// <summary>
    /// ChannelHandle acts on whatever this field holds, so a later OnDyingPet call replaces the pet
    /// it will revive.
    /// </summary>
    private Pet pet;

    protected override void PropertyHandle()
    {
        // Starting from 24, the cooldown falls 0.1 per level to its floor of 10, which it reaches
        // at level 140.
        K(K_Cooldown).baseValue = 24 - level * 0.1f;
        K(K_Cooldown).baseValueMin = 10;
        if (K(K_Cooldown).value == 10)
        {
            K("time").baseValue = 4 - level * 0.02f;
        }
        else
        {
            K("time").baseValue = 4;
        }
        K("time").baseValueMin = 0;
    }

    protected override void OnDyingPet(HurtData data)
    {
        pet = data.sufferBody.role as Pet;
        Use();
    }

    protected override void UseHandle()
    {
        Channel(K("time").value, ChannelHandle);
    }

    void ChannelHandle()
    {
        pet.ClearBuff();
        pet.mainBody.invincibility = false;
        // The pet is restored to its own max HP.
        pet.mainBody.SetHP(pet.mainBody.hpMax);
        CreateEffect(Effect.Revive, pet.mainBody.effectPoint);
    }
}
