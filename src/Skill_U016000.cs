/*
 * Attaches level × 0.3 under "attack", so level 4 gives 1.2; valueTips uses the same key in its
 * text.
 */
using UnityEngine;

public class Skill_U016000 : Skill {
    public override string valueTips {
        get {
            return ("攻击提高" + K("attack").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("attack", (float) this.level * 0.3f, false);
    }
}
