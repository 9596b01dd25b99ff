using UnityEngine;

/// <summary>
/// Attaches level × 0.01 under "AttackBeforePR" without setting isOnly, so level 5 gives 0.05;
/// valueTips uses that key.
/// </summary>
public class Skill_U022004 : Skill {
    public override string valueTips {
        get {
            return ("触发概率提高" + this.K("AttackBeforePR").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("AttackBeforePR", (float) this.level * 0.01f, false);
    }
}
