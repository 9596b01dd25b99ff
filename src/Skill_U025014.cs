using UnityEngine;

/// <summary>
/// Attaches level × 0.001 under "pr", so level 10 gives 0.01; valueTips uses the same key in its
/// text.
/// </summary>
public class Skill_U025014 : Skill {
    public override string valueTips {
        get {
            return ("物理抗性额外提高" + this.K("pr").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("pr", (float) this.level * 0.001f, false);
    }
}
