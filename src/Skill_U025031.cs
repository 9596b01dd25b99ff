using UnityEngine;

/// <summary>
/// Attaches level × 30 under "def", so level 2 gives 60; valueTips uses the same key in its text.
/// </summary>
public class Skill_U025031 : Skill {
    public override string valueTips {
        get {
            return ("防御额外提高" + this.K("def").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("def", (float) this.level * 30f, false);
    }
}
