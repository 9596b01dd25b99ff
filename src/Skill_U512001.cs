using UnityEngine;

/// <summary>
/// Attaches level × 0.5 under "fireAttack", so level 3 gives 1.5; valueTips uses that key with
/// levelTips.
/// </summary>
public class Skill_U512001 : Skill {
    public override string valueTips {
        get {
            return ("火焰伤害提高" + this.K("fireAttack").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("fireAttack", (float) this.level * 0.5f, false);
    }
}
