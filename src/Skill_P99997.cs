/*
 * Keeps the role's level equal to the player's, setting it at Init and at each scene start.
 * canGetExp is on from Init until OnDisable.
 */
using UnityEngine;

public class Skill_P99997 : Skill
{
    public static string Name => "等级跟随";

    public override void Init()
    {
        role.level = player.level;
        role.canGetExp = true;
    }

    protected override void OnSceneStart()
    {
        role.level = player.level;
    }

    protected override void OnDisable()
    {
        role.canGetExp = false;
    }

}
