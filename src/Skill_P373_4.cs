/*
 * PropertyHandle sets dark to 1 and initializes SE.flameCloak with level × 0.3, 10 and 1 plus an
 * effect path. OnSceneStart then calls SE.flameCloak.Use each time a scene starts.
 */
using UnityEngine;

/// <summary>
/// 瘟疫蔓延
/// </summary>
public class Skill_P373_4 : Skill
{
    public static new string Name { get { return "瘟疫蔓延"; } }
    public override string valueTips { get { return "放出瘟疫，" + SE.flameCloak.tip; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        dark = 1;
        SE.flameCloak.Init(level * 0.3f, 10, 1);
        SE.flameCloak.effectObject = "Effect/Skill/Smoke/Plague/Plague";
    }

    /// <summary>
    /// 场景开始处理
    /// </summary>
    protected override void OnSceneStart()
    {
        SE.flameCloak.Use();
    }
}
