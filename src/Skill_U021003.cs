using UnityEngine;

/// <summary>
/// Attaches level × 1 under "boomAttack", so the value equals the level; valueTips uses the same
/// key.
/// </summary>
public class Skill_U021003 : Skill {
    public override string valueTips {
        get {
            return ("范围伤害提高" + this.K("boomAttack").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("boomAttack", (float) this.level * 1f, false);
    }
}
