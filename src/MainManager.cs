/// <summary>
/// Old name of the mission flow, kept for the main panel's start button (MainPanel, MainMediator).
/// A new run starts when no run is in progress: a fresh save has no "PhaseType" key and
/// GameManager.ReadMission calls Phase_None, and a run that was settled to the main panel ends in
/// Phase_None too. Every other phase is a saved run, which the button continues.
/// </summary>
public static class MainManager
{
    public static class Phase
    {
        public const MissionManager.PhaseType New = MissionManager.PhaseType.None;
    }
}
