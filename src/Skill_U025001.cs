using UnityEngine;

/// <summary>
/// Attaches level × 1 under "defense", so the value equals the level; valueTips uses that key with
/// levelTips.
/// </summary>
public class Skill_U025001 : Skill {
    public override string valueTips {
        get {
            return ("防御力提高" + this.K("defense").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("defense", (float) this.level * 1f, false);
    }
}
