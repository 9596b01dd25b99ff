using UnityEngine;

/// <summary>
/// Attaches the level itself (level × 1) under "CriticalDamage"; valueTips uses that key and
/// appends levelTips to its text.
/// </summary>
public class Skill_U018004 : Skill {
    public override string valueTips {
        get {
            return ("暴击伤害提高" + this.K("CriticalDamage").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("CriticalDamage", (float) this.level * 1f, false);
    }
}
