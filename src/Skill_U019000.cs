using UnityEngine;

/// <summary>
/// Attaches level × 0.1 under "attack", so level 5 gives 0.5; valueTips uses the same key in its
/// text.
/// </summary>
public class Skill_U019000 : Skill {
    public override string valueTips {
        get {
            return ("攻击提高" + this.K("attack").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("attack", (float) this.level * 0.1f, false);
    }
}
