/*
 * Links the pet battle panel to PlayerManager: synthesis refreshes the pet box, panel changes set
 * a pet's position, and exit invokes onPetSave. onInitComplete fires before these listeners are
 * added.
 */
using UnityEngine;
using UnityEngine.Events;

public class PetBattleMediator : Mediator
{
    private void Start()
    {
        onInitComplete.Invoke(this);

        Singleton<PlayerManager>.Instance.onSynthesisPet.AddListener(pets =>
        {
            um.petBattlePanel.UpdatePetBox();
        });

        um.petBattlePanel.onChange.AddListener((p,v) => {
            Singleton<PlayerManager>.Instance.SetPetPostion(p, v);
        });

        um.petBattlePanel.onExit.AddListener((p,v) => {
            Singleton<PlayerManager>.Instance.onPetSave.Invoke();
        });
    }
}
