using UnityEngine;

/// <summary>
/// Attaches level × 0.5 under "AttackRate", so level 4 gives 2; valueTips uses the same key in its
/// text.
/// </summary>
public class Skill_U512000 : Skill {
    public override string valueTips {
        get {
            return ("伤害提高" + this.K("AttackRate").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("AttackRate", (float) this.level * 0.5f, false);
    }
}
