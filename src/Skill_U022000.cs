using UnityEngine;

/// <summary>
/// Attaches level × 0.5 under "blastAttack", so level 4 gives 2; valueTips uses that key with
/// levelTips.
/// </summary>
public class Skill_U022000 : Skill {
    public override string valueTips {
        get {
            return ("伤害提高" + this.K("blastAttack").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("blastAttack", (float) this.level * 0.5f, false);
    }
}
