/// <summary>
/// Farm (training) stage: waves spawn up to the map cap for as long as the mission timer runs
/// (MissionManager starts it with StartTime); every kill only counts, and the stage ends when the
/// timer runs out.
/// </summary>
public class FarmSceneController : SceneController
{
    bool m_Complete;

    public override void AutoAddMonster()
    {
        canAddMonster = true;
    }

    protected override void CreateMonsterHandle(Monster m)
    {
        // A wave's monster comes out at a random point of the range's bottom.
        RandomBottom(m.transform);
        // A monster that is killed off without dying leaves the list through this.
        m.onDestroy.AddListener(OnMonsterKillHandle);
        onAddMonster.Invoke(m);
    }

    /// <summary>
    /// Only the first call ends the stage, and stopping the timer keeps another from coming.
    /// </summary>
    protected override void MissionTimeOverHandle()
    {
        if (m_Complete)
        {
            return;
        }
        m_Complete = true;
        canAddMonster = false;
        SceneCompleteHandle();
        base.MissionTimeOverHandle();
    }
}
