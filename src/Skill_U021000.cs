using UnityEngine;

/// <summary>
/// Attaches level × 1 under "attack", so the value equals the level; valueTips uses the same key.
/// </summary>
public class Skill_U021000 : Skill {
    public override string valueTips {
        get {
            return ("伤害提高" + this.K("attack").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("attack", (float) this.level * 1f, false);
    }
}
