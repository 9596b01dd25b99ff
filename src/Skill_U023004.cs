using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.01 under "AttackBeforePR", so level 10 gives 0.1; valueTips
/// uses that key.
/// </summary>
public class Skill_U023004 : Skill {
    public override string valueTips {
        get {
            return ("触发概率提高" + this.K("AttackBeforePR").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("AttackBeforePR", (float) this.level * 0.01f, false);
    }
}
