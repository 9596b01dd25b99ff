using UnityEngine;

/// <summary>
/// Attaches level × 1 under "atk", so the value equals the level; valueTips uses the same key in
/// its text.
/// </summary>
public class Skill_U025030 : Skill {
    public override string valueTips {
        get {
            return ("攻击额外提高" + this.K("atk").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("atk", (float) this.level * 1f, false);
    }
}
