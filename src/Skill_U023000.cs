using UnityEngine;

/// <summary>
/// Attaches level × 0.5 under "attack1", so level 2 gives 1; valueTips uses the same key in its
/// text.
/// </summary>
public class Skill_U023000 : Skill {
    public override string valueTips {
        get {
            return ("伤害提高" + this.K("attack1").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("attack1", (float) this.level * 0.5f, false);
    }
}
