/*
 * On death it spawns Count monsters of type 267-2, 2 by default, each at a random spot near the
 * dying body.
 */
using System;
using UnityEngine;

public class Skill_M100002_267_1 : Skill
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
        // The loop runs while i is below the float Count; 2 yields two spawns.
        for (int i = 0; i < K("Count").value; i++)
        {
            // The offset reaches up to 155 units right and down from the local position, and is
            // then converted to world space.
            Vector3 position = role.transform.parent.TransformPoint(role.transform.localPosition + new Vector3(UnityEngine.Random.value * 155f, -UnityEngine.Random.value * 155f));
            // The point is re-expressed in monsterRange's local space before it is passed to
            // AddMonster.
            Vector3 localPosition = scene.monsterRange.transform.InverseTransformPoint(position);
            scene.sceneController.AddMonster("267-2", localPosition, false);
        }
    }
}
