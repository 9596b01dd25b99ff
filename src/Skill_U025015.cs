using UnityEngine;

/// <summary>
/// Attaches level × 0.001 under "fr", so level 50 gives 0.05; valueTips uses the same key in its
/// text.
/// </summary>
public class Skill_U025015 : Skill {
    public override string valueTips {
        get {
            return ("火焰抗性额外提高" + this.K("fr").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("fr", (float) this.level * 0.001f, false);
    }
}
