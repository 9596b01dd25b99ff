using UnityEngine;

/// <summary>
/// Sets isOnly and attaches level × 0.01 under "AttackSpeed", so level 10 gives 0.1; valueTips uses
/// that key.
/// </summary>
public class Skill_U018005 : Skill {
    public override string valueTips {
        get {
            return ("攻击速度提高" + this.K("AttackSpeed").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("AttackSpeed", (float) this.level * 0.01f, false);
    }
}
