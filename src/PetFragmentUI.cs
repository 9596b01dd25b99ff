/*
 * Displays one pet fragment recipe: the pet's name and model, plus four material costs. SetPet
 * stores the fragment, builds a pet model from its id for the image and name, and refreshes the
 * costs. The synthesis button raises onSynthesis with the stored fragment, so SetPet must run
 * before the button is clicked. UpdatePet marks any cost the player cannot meet in red and hides
 * the cost box once a pet that has no openId is unlocked.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PetFragmentUI : MonoBehaviour
{
    public class PetFragmentUIEvent : UnityEvent<PetFragment> { }
    public PetFragmentUIEvent onSynthesis { get; set; } = new PetFragmentUIEvent();
    public Text iceFragmenText;
    public Text fireFragmenText;
    public Text thunderFragmenText;
    public Text physicalFragmenText;
    public Button fragmenBtn;
    public PetShowImage petImage;
    public Text petName;
    public PetFragment fragment;
    public GameObject box;
    public GameObject max;
    /// <summary>
    /// The fragment given to SetPet, which the click handler and UpdatePet read.
    /// </summary>
    PetFragment currentPet;
    void Start()
    {
        fragmenBtn.onClick.AddListener(() =>
        {
            onSynthesis.Invoke(currentPet);
        });
    }
    public void SetPet(PetFragment pet)
    {
        currentPet = pet;
        // Builds a fresh pet model on every call, and the displayed name comes from that model.
        petImage.petModel = PetManager.CreatePetModel(pet.id);
        petName.text = petImage.petModel.name;
        UpdatePet();
    }
    public void UpdatePet()
    {
        // Each cost is compared with the player's stock of the matching material after a cast to
        // long. For example, a fire cost of 5 against a stock of 3 shows "5" in red.
        physicalFragmenText.text = PlayerManager.Instance.stuffPhysical < (long)currentPet.physical ? "<color=#FF0800>" + currentPet.physical.ToString() + "</color>" : currentPet.physical.ToString();
        fireFragmenText.text = PlayerManager.Instance.stuffFire < (long)currentPet.fire ? "<color=#FF0800>" + currentPet.fire.ToString() + "</color>" : currentPet.fire.ToString();
        iceFragmenText.text = PlayerManager.Instance.stuffIce < (long)currentPet.ice ? "<color=#FF0800>" + currentPet.ice.ToString() + "</color>" : currentPet.ice.ToString();
        thunderFragmenText.text = PlayerManager.Instance.stuffThunder < (long)currentPet.thunder ? "<color=#FF0800>" + currentPet.thunder.ToString() + "</color>" : currentPet.thunder.ToString();

        // An empty openId together with an unlocked pet hides box. Every other combination shows
        // it.
        if (currentPet.openId == "" && PlayerManager.Instance.HasUnlockPet(currentPet.id))
        {
            box.SetActive(false);
        }
        else
        {
            box.SetActive(true);
        }
    }
}
