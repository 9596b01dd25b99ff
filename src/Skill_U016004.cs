using UnityEngine;

/// <summary>
/// Attaches level × 1 under "criticalDamage", so the value equals the level; valueTips uses the
/// same key with levelTips.
/// </summary>
public class Skill_U016004 : Skill {
    public override string valueTips {
        get {
            return ("暴击伤害提高" + this.K("criticalDamage").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("criticalDamage", (float) this.level * 1f, false);
    }
}
