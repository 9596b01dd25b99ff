using UnityEngine;

/// <summary>
/// Attaches level × 0.02 under "attackBuff", so level 5 gives 0.1; valueTips uses that key with
/// levelTips.
/// </summary>
public class Skill_U023005 : Skill {
    public override string valueTips {
        get {
            return ("提升攻击提高" + this.K("attackBuff").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("attackBuff", (float) this.level * 0.02f, false);
    }
}
