/*
 * Sets isOnly and attaches level × 0.5 under "time", so level 3 gives 1.5; valueTips uses that
 * key.
 */
using UnityEngine;

public class Skill_U016002 : Skill {
    public override string valueTips {
        get {
            return ("持续时间提高" + this.K("time").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("time", (float) this.level * 0.5f, false);
    }
}
