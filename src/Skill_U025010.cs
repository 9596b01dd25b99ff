using UnityEngine;

/// <summary>
/// Attaches level × 0.01 under "p", so level 10 gives 0.1; valueTips uses the same key in its text.
/// </summary>
public class Skill_U025010 : Skill {
    public override string valueTips {
        get {
            return ("物理伤害额外提高" + this.K("p").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("p", (float) this.level * 0.01f, false);
    }
}
