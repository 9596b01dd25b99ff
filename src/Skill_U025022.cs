using UnityEngine;

/// <summary>
/// Attaches level × 0.2 under "criticalDamage", so level 5 gives 1.0; valueTips uses that key with
/// levelTips.
/// </summary>
public class Skill_U025022 : Skill {
    public override string valueTips {
        get {
            return ("暴击伤害额外提高" + this.K("criticalDamage").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("criticalDamage", (float) this.level * 0.2f, false);
    }
}
