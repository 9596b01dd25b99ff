using UnityEngine;

public class PrewarMediator : Mediator
{
    // Start is called before the first frame update
    void Start()
    {
        // Listeners are attached before announcing completion, as in PostwarMediator.
        InitPanelEvent();
        onInitComplete.Invoke(this);
    }

    void InitPanelEvent()
    {
        mm.onPhasePrewar.AddListener(value => {
            // Each AddPet result is placed at once; the three share x 3, with y 3, 2 and 1.
            var pet = Singleton<PlayerManager>.Instance.AddPet("324", 1);
            Singleton<PlayerManager>.Instance.SetPetPostion(pet, new Vector2(3, 3));
            pet = Singleton<PlayerManager>.Instance.AddPet("406", 1);
            Singleton<PlayerManager>.Instance.SetPetPostion(pet, new Vector2(3, 2));
            pet = Singleton<PlayerManager>.Instance.AddPet("393", 1);
            Singleton<PlayerManager>.Instance.SetPetPostion(pet, new Vector2(3, 1));

            if (SceneManager.Test)
            {
                Singleton<PlayerManager>.Instance.AddPet("379", 1);
                Singleton<PlayerManager>.Instance.AddPet("409", 1);
                Singleton<PlayerManager>.Instance.AddPet("284", 1);
                Singleton<PlayerManager>.Instance.AddPet("405", 1);
                Singleton<PlayerManager>.Instance.AddPet("395", 1);
                Singleton<PlayerManager>.Instance.AddPet("299", 1);
                Singleton<PlayerManager>.Instance.AddPet("275", 1);
                Singleton<PlayerManager>.Instance.AddPet("294", 1);
                Singleton<PlayerManager>.Instance.AddPet("365", 1);
                Singleton<PlayerManager>.Instance.AddPet("369", 1);
                Singleton<PlayerManager>.Instance.AddPet("380", 1);
                Singleton<PlayerManager>.Instance.AddPet("381", 1);
                Singleton<PlayerManager>.Instance.AddPet("392", 1);
                Singleton<PlayerManager>.Instance.AddPet("468", 1);
                Singleton<PlayerManager>.Instance.AddPet("373", 1);
            }

            if (Singleton<PlayerManager>.Instance.GetTodoSkillCode != "")
            {
                mm.Phase_SkillSpoilsTode(Singleton<PlayerManager>.Instance.GetTodoSkillCode);
            }
            else
            {
                mm.Phase_Embattle();
            }


        });
    }
}
