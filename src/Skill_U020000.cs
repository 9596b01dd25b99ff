using UnityEngine;

/// <summary>
/// Attaches level × 0.2 under "AttackRate", so level 5 gives 1.0; valueTips uses that key and
/// appends levelTips.
/// </summary>
public class Skill_U020000 : Skill {
    public override string valueTips {
        get {
            return ("对首领伤害提高" + this.K("AttackRate").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("AttackRate", (float) this.level * 0.2f, false);
    }
}
