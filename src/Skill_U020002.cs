using UnityEngine;

/// <summary>
/// Attaches level × 0.01 under "AttackRate1", so level 10 gives 0.1; valueTips uses the same key in
/// its text.
/// </summary>
public class Skill_U020002 : Skill {
    public override string valueTips {
        get {
            return ("对首领伤害提高" + this.K("AttackRate1").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("AttackRate1", (float) this.level * 0.01f, false);
    }
}
