/// <summary>
/// Sets isOnly and attaches level × 0.02 under "AttackBeforePR", so level 5 gives 0.1; valueTips
/// uses that key.
/// </summary>
public class Skill_U015002 : Skill {
    public override string valueTips {
        get {
            return ("触发概率提高" + K("AttackBeforePR").value.P(100f).T() + "  " + this.levelTips).U();
        }
    }
    protected override void PropertyHandle() {
        this.isOnly = true;
        this.SetAttachSkillProperty("AttackBeforePR", (float) this.level * 0.02f, false);
    }
}
