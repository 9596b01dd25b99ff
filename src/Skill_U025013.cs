using UnityEngine;

/// <summary>
/// Attaches level × 0.01 under "t", so level 3 gives 0.03; valueTips uses the same key in its text.
/// </summary>
public class Skill_U025013 : Skill {
    public override string valueTips {
        get {
            return ("闪电伤害额外提高" + this.K("t").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("t", (float) this.level * 0.01f, false);
    }
}
