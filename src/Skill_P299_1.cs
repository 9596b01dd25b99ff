using UnityEngine;

/// <summary>
/// Counter-attacks when the role is hurt. If the K("Pr") check passes and both the attacker and its
/// main body exist, it spawns a hit effect at the attacker and calls Hurt on the attacker's main
/// body with the attack rate and this skill's own critical values.
/// </summary>
public class Skill_P299_1 : Skill
{
    public static string Name
    {
        get
        {
            return "神经反射";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"受到攻击时有{K("Pr").value.P().T()}的概率立刻对攻击者进行反击，造成{K("attack").value.P().T()}{hurtElement.E}伤害";
        }
    }

    protected override void PropertyHandle()
    {
        K("Pr").baseValue = 0.3f;
        K("attack").baseValue = 0.5f + level * 0.3f;

        // Both critical values start at 0 here; Skill_P299_2 raises them through SetSkillProperty.
        K("criticalChance").baseValue = 0;
        K("criticalDamage").baseValue = 0;
    }

    protected override void OnHurtSelf(HurtData data)
    {
        // The null checks follow the check on K("Pr"), so the attacker is only inspected after
        // that check passes.
        if (K("Pr").value.R() && data.attackRole != null && data.attackRole.mainBody != null)
        {
            var hit = Object.Instantiate(Resources.Load(Effect.Hit2), MonoSingleton<SceneManager>.Instance.effectBox) as GameObject;
            hit.transform.localPosition = data.attackRole.mainBody.effectPoint;
            // The scale is reset to 1 after the effect is parented under the effect box.
            hit.transform.localScale = new Vector3(1, 1, 1);
            Hurt(data.attackRole.mainBody, K("attack").value, K("criticalChance").value, K("criticalDamage").value);
        }
    }
}
