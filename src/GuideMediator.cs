/*
 * Shows each one-time tutorial guide the first time its trigger fires: a mission being created,
 * the skill-spoils panel opening, each of three pet planes opening, and the talent event. Every
 * handler runs the same steps in order. It pauses the game, opens the named guide, raises onGuide
 * with that same name, and then sets the matching GuideManager flag so the guide does not show
 * again while the flag is true. Start raises onInitComplete before it adds these listeners.
 */
using UnityEngine;
using UnityEngine.Events;
public class GuideMediator : Mediator
{
    void Start () {
        onInitComplete.Invoke(this);
        mm.onCreateMission.AddListener((Scene s) =>
        {
            if (!MonoSingleton<GuideManager>.Instance.battleGuide)
            {
                // Pausing first keeps the game halted while the guide is on screen;
                // GuidePanel.ClickExit resumes play.
                MonoSingleton<SceneManager>.Instance.PauseGame();
                MonoSingleton<GuideManager>.Instance.Open("BattleGuide");
                MonoSingleton<GuideManager>.Instance.onGuide.Invoke("BattleGuide");
                // Setting this flag is what makes the guide one-shot; if the flag is cleared, the
                // guide shows again on the next mission created.
                MonoSingleton<GuideManager>.Instance.battleGuide = true;
            }
        });
        um.onPanelOpen.AddListener((BasePanel panel) => {
            // This fires for every panel opened through um, and the type check limits it to
            // SkillSpoilsPanel.
            if (panel is SkillSpoilsPanel && !MonoSingleton<GuideManager>.Instance.skillSpoilsGuide)
            {
                MonoSingleton<SceneManager>.Instance.PauseGame();
                MonoSingleton<GuideManager>.Instance.Open("SkillSpoilsGuide");
                MonoSingleton<GuideManager>.Instance.onGuide.Invoke("SkillSpoilsGuide");
                MonoSingleton<GuideManager>.Instance.skillSpoilsGuide = true;
            }
        });
        um.heroPanel.petPlane.onOpenPet1.AddListener(() => {
            if (!MonoSingleton<GuideManager>.Instance.petPlane1Guide)
            {
                MonoSingleton<SceneManager>.Instance.PauseGame();
                MonoSingleton<GuideManager>.Instance.Open("PetPlane1Guide");
                MonoSingleton<GuideManager>.Instance.onGuide.Invoke("PetPlane1Guide");
                MonoSingleton<GuideManager>.Instance.petPlane1Guide = true;
            }
        });
        um.heroPanel.petPlane.onOpenPet2.AddListener(() => {
            if (!MonoSingleton<GuideManager>.Instance.petPlane2Guide)
            {
                MonoSingleton<SceneManager>.Instance.PauseGame();
                MonoSingleton<GuideManager>.Instance.Open("PetPlane2Guide");
                MonoSingleton<GuideManager>.Instance.onGuide.Invoke("PetPlane2Guide");
                MonoSingleton<GuideManager>.Instance.petPlane2Guide = true;
            }
        });
        um.heroPanel.petPlane.onOpenPet3.AddListener(() => {
            if (!MonoSingleton<GuideManager>.Instance.petPlane3Guide)
            {
                MonoSingleton<SceneManager>.Instance.PauseGame();
                MonoSingleton<GuideManager>.Instance.Open("PetPlane3Guide");
                MonoSingleton<GuideManager>.Instance.onGuide.Invoke("PetPlane3Guide");
                MonoSingleton<GuideManager>.Instance.petPlane3Guide = true;
            }
        });
        um.heroPanel.onTalent.AddListener(() => {
            if (!MonoSingleton<GuideManager>.Instance.talentGuide)
            {
                MonoSingleton<SceneManager>.Instance.PauseGame();
                MonoSingleton<GuideManager>.Instance.Open("TalentGuide");
                MonoSingleton<GuideManager>.Instance.onGuide.Invoke("TalentGuide");
                MonoSingleton<GuideManager>.Instance.talentGuide = true;
            }
        });
    }
}
