using UnityEngine;

/// <summary>
/// Attaches level × 5 under "defence", so level 5 gives 25; valueTips uses that key with levelTips.
/// </summary>
public class Skill_U017001 : Skill {
    public override string valueTips {
        get {
            return ("防御里额外提高" + this.K("defence").value.T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.SetAttachSkillProperty("defence", (float) this.level * 5f, false);
    }
}
