/*
 * An auto-used summon with a base cooldown of 1. Each use spawns monster "252_2" at the origin and
 * then moves it with RandomBottom.
 */
using UnityEngine;

[SkillInfo(SkillPartType.Boss, "b1004", "b1004_2", 2)]
public class Skill_M110042 : Skill
{
    public static string Name { get { return "刷怪"; } }

    public override string valueTips { get { return "刷怪"; } }

    protected override void PropertyHandle()
    {
        autoUse = true;
        K(K_Cooldown).baseValue = 1f;
    }

    protected override void UseHandle()
    {
        var monster = scene.sceneController.AddMonster("252_2", Vector3.zero);

        // AddMonster can return null, and RandomBottom runs only on a monster it actually returns.
        if (monster != null)
        {
            MonoSingleton<MissionManager>.Instance.currentScene.sceneController.RandomBottom(monster.transform);
        }
    }

    Scene scene { get { return MonoSingleton<MissionManager>.Instance.currentScene; } }
}
