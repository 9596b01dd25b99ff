/*
 * An auto-used attack with a base cooldown of 1. It runs SE.circle with a bat effect (radius 5,
 * continue time 4, interval 1, attack 5) between the player and the role. Each callback places a
 * blood effect in SceneManager's effectBox at data.targetPoint. The nested M120021_Blood class is
 * empty.
 */
using UnityEngine;

/// <summary>
/// 蝙蝠冲撞
/// </summary>
[SkillInfo(SkillPartType.Boss, "b2002", "b2002_1", 1)]
public class Skill_M120021 : Skill
{
    public static string Name { get { return "蝙蝠冲撞"; } }

    public override string valueTips { get { return "蝙蝠冲撞"; } }

    protected override void PropertyHandle()
    {
        fire = 1;
        autoUse = true;

        K(K_Cooldown).baseValue = 1f;

        K("radius1").baseValue = 5;
        K("interval1").baseValue = 1f;
        K("continueTime1").baseValue = 4;
        K("attack1").baseValue = 5;

        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        SE.circle.effectObject = Effect.Bat1;
    }

    protected override void UseHandle()
    {
        SE.circle.Use(player.mainBody.effectPoint, role.mainBody.effectPoint, 20, (data) =>
        {
            var blood = ObjectProp.Instantiate("Effect/Skill/Dark/Blood", MonoSingleton<SceneManager>.Instance.effectBox, "");
            blood.transform.localPosition = data.targetPoint;
            // This adds 2 to each axis of the existing scale, so 1 becomes 3.
            blood.transform.localScale += new Vector3(2, 2, 2);
        }, true);
    }

    class M120021_Blood : MonoBehaviour
    {
    }
}
