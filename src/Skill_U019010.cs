using UnityEngine;

/// <summary>
/// Attaches level × 0.1 under "SufferAttack", so level 3 gives 0.3; valueTips uses the same key in
/// its text.
/// </summary>
public class Skill_U019010 : Skill {
    public override string valueTips {
        get {
            return ("易伤提高" + this.K("SufferAttack").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("SufferAttack", (float) this.level * 0.1f, false);
    }
}
