/*
 * An auto-used summon, first used after a 5-second delay, with a cooldown of 12. Each use spawns
 * Count (4) "b2001_1" monsters, the same id as Skill_M120012, at random points in monsterRange's
 * rect, each with a random z in [0,1]. It then calls Fight(true) on every monster.
 */
using UnityEngine;

/// <summary>
/// 召唤蝙蝠
/// </summary>
[SkillInfo(SkillPartType.Boss, "b2002", "b2002_2", 2)]
public class Skill_M120022 : Skill
{
    public static string Name { get { return "刷怪"; } }

    public override string valueTips { get { return "刷怪"; } }

    protected override void PropertyHandle()
    {
        autoUse = true;
        autoUseDelayTime = 5f;

        K(K_Cooldown).baseValue = 12;
        K("Count").baseValue = 4;
    }

    protected override void UseHandle()
    {
        for (int i = 0; i < K("Count").value; i++)
        {
            var x = Random.Range(scene.monsterRange.rect.min.x, scene.monsterRange.rect.max.x);
            var y = Random.Range(scene.monsterRange.rect.min.y, scene.monsterRange.rect.max.y);
            Vector3 point = new Vector3(x, y, Random.value);

            var monster = scene.sceneController.AddMonster("b2001_1", point, false);

            monster.Fight(true);
        }
    }
}
