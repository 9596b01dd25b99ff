using UnityEngine;

/// <summary>
/// Attaches level × 0.01 under "f", so level 20 gives 0.2; valueTips uses the same key in its text.
/// </summary>
public class Skill_U025012 : Skill {
    public override string valueTips {
        get {
            return ("火焰伤害额外提高" + this.K("f").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("f", (float) this.level * 0.01f, false);
    }
}
