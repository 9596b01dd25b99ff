using UnityEngine;

/// <summary>
/// Attaches level × 0.5 under "timeBuff", so level 4 gives 2; valueTips uses the same key in its
/// text.
/// </summary>
public class Skill_U023006 : Skill {
    public override string valueTips {
        get {
            return ("提升攻击时间提高" + this.K("timeBuff").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("timeBuff", (float) this.level * 0.5f, false);
    }
}
