using UnityEngine;

/// <summary>
/// Rest node and secret stages: the rest phase recovers hp and mp and shows RestPanel, whose
/// confirm completes the node; the adventure planes start secret stages, and winning the highest
/// unlocked stage unlocks the next one.
/// </summary>
public class AdventureMediator : Mediator
{
    void Start()
    {
        mm.onPhaseRest.AddListener(RestHandle);
        um.restPanel.onComplete.AddListener(() =>
        {
            // Phase_MissionComplete has no branch for Rest, so only the progress moves on there.
            mm.Phase_MissionComplete();
            mm.Phase_Embattle();
        });

        // The adventure tab's own event: its plane is shown then, so the buttons find their captions.
        um.heroPanel.onAdventure.AddListener(() =>
        {
            um.heroPanel.adventurePlane.UpdateButtonState(mm.unlockSecretSceneProgress);
        });
        um.adventurePanel.adventurePlane.onAdventureClick.AddListener(value =>
        {
            um.ClosePanel(um.adventurePanel);
            mm.CreateSecretMission(value);
        });

        mm.onSecretMissionComplete.AddListener(scene =>
        {
            if (mm.currentSecretSceneProgress == mm.unlockSecretSceneProgress && mm.unlockSecretSceneProgress < mm.maxSecretSceneCount)
            {
                mm.unlockSecretSceneProgress++;
                PlayerPrefs.SetInt("UnlockSecretSceneProgress", mm.unlockSecretSceneProgress);
                PlayerPrefs.Save();
                um.heroPanel.adventurePlane.UpdateButtonState(mm.unlockSecretSceneProgress);
            }
        });
        onInitComplete.Invoke(this);
    }

    /// <summary>
    /// Recovers the player's hp and mp and the pets' mp by the rest properties (shares of the
    /// maximum). Rest gives no talent points: no property grants them.
    /// </summary>
    void RestHandle(string code)
    {
        PlayerProperty p = pm.player.property;
        RestData data = new RestData();
        data.hp = p.restRecoverHP.value;
        data.mp = p.restRecoverMP.value;
        data.petMp = p.restRecoverPetMP.value;

        pm.player.mainBody.SetHP(pm.player.mainBody.hp + pm.player.mainBody.hpMax.M(data.hp));
        pm.player.mpController.mp += pm.player.mpController.mpMax * data.mp;
        foreach (var pet in pm.petList)
        {
            pet.mpController.mp += pet.mpController.mpMax * data.petMp;
        }

        um.OpenPanel(um.restPanel);
        um.restPanel.SetReward(data);
    }
}
