/*
 * When this monster dies, it spawns Count monsters of type 267-1 around where it stood. Count is 2
 * by default.
 */
using System;
using UnityEngine;

public class Skill_M100002_267 : Skill
{
    public static string Name => "分裂";

    public override string valueTips => "死亡分裂";

    protected override void PropertyHandle()
    {
        K(K_Cooldown).baseValue = 12f;
        K("Count").baseValue = 2f;
    }

    protected override void OnDeadSelf()
    {
        // The int i is compared with the float Count, so 2 gives two spawns and 2.5 would give
        // three.
        for (int i = 0; i < K("Count").value; i++)
        {
            // The random offset is 0 to 155 right and 0 to 155 down in the parent's local space,
            // then turned into world space.
            Vector3 position = role.transform.parent.TransformPoint(role.transform.localPosition + new Vector3(UnityEngine.Random.value * 155f, -UnityEngine.Random.value * 155f));
            // AddMonster receives the point in monsterRange's local space.
            Vector3 localPosition = scene.monsterRange.transform.InverseTransformPoint(position);
            scene.sceneController.AddMonster("267-1", localPosition, false);
        }

    }
}
