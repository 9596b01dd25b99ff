using UnityEngine;

/// <summary>
/// Attaches level × 0.0001 under "AttackRate", so even level 100 gives only 0.01; valueTips uses
/// that key.
/// </summary>
public class Skill_U020001 : Skill {
    public override string valueTips {
        get {
            return ("永久增加伤害提高" + this.K("AttackRate").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("AttackRate", (float) this.level * 0.0001f, false);
    }
}
