/*
 * Drives the pet screen with three tabs: each tab button shows one of the show, skill and fragment
 * planes and its selection marker, hides the other two, and raises its own open event. OnEnable
 * always resets to the show tab without raising an event. At Start the pet list box is synced with
 * the player, and any pet clicked in it is passed on to the property box.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Common;

public class PetPlane : MonoBehaviour
{
    public GameObject showPlane;
    public GameObject skillPlane;
    public FragmentPetPlane fragmenPlane;


    public Button showPlaneBtn;
    public Button skillPlaneBtn;
    public Button fragmenPlaneBtn;

    
    public GameObject showPlaneSelectImage;
    public GameObject skillPlaneSelectImage;
    public GameObject fragmenPlaneSelectImage;

    public PetListBox petListBox;
    public Text petStuffText;
    public PetPropertyBox propertyBox;
    public PetComposeBox composeBox;
    public PetBattleBox battleBox;
    public ButtonGroup petGroup;


    public Toggle propertyToggleBtn;
    public Toggle composeToggleBtn;
    public Toggle battleToggleBtn;


    public Button starBtn2;
    public Button starBtn3;
    public Button starBtn4;
    public Button starBtn5;

    
    public PetPlaneClickEvent onClickPet { get; set; } = new PetPlaneClickEvent();
    public PetPlaneEvent onOpenPet1 { get; set; } = new PetPlaneEvent();
    public PetPlaneEvent onOpenPet2 { get; set; } = new PetPlaneEvent();
    public PetPlaneEvent onOpenPet3 { get; set; } = new PetPlaneEvent();
    /// <summary>
    /// Does not read the toggle it receives; it only clears the select flag on each image in the
    /// list box, so switching the pet group leaves no pet highlighted.
    /// </summary>
    void GroupClickHandle(Toggle toggle)
    {
        foreach (PetShowImage image in petListBox.petList)
        {
            image.select = false;
        }
    }
    /// <summary>
    /// Runs on every activation, so the panel always reopens on the show tab; unlike the show
    /// button, it does not invoke onOpenPet1.
    /// </summary>
    private void OnEnable()
    {
        showPlane.SetActive(true);
        skillPlane.SetActive(false);
        fragmenPlane.gameObject.SetActive(false);

        showPlaneSelectImage.SetActive(true);
        skillPlaneSelectImage.SetActive(false);
        fragmenPlaneSelectImage.SetActive(false);
    }

    public void Sort()
    {
    }
    /// <summary>
    /// Asks each pet image in the list box to redraw its level.
    /// </summary>
    public void UpdatePetShowImageLevel()
    {
        foreach (PetShowImage item in petListBox.petList)
        {
            item.UpdateLevel();
        }
    }
    void Start()
    {
        showPlaneBtn.onClick.AddListener(() =>
        {
            showPlane.SetActive(true);
            skillPlane.SetActive(false);
            fragmenPlane.gameObject.SetActive(false);


            showPlaneSelectImage.SetActive(true);
            skillPlaneSelectImage.SetActive(false);
            fragmenPlaneSelectImage.SetActive(false);

            onOpenPet1.Invoke();
        });

        skillPlaneBtn.onClick.AddListener(() =>
        {
            showPlane.SetActive(false);
            skillPlane.SetActive(true);
            fragmenPlane.gameObject.SetActive(false);

            showPlaneSelectImage.SetActive(false);
            skillPlaneSelectImage.SetActive(true);
            fragmenPlaneSelectImage.SetActive(false);

            onOpenPet2.Invoke();
        });

        fragmenPlaneBtn.onClick.AddListener(() =>
        {
            showPlane.SetActive(false);
            skillPlane.SetActive(false);
            fragmenPlane.gameObject.SetActive(true);

            showPlaneSelectImage.SetActive(false);
            skillPlaneSelectImage.SetActive(false);
            fragmenPlaneSelectImage.SetActive(true);

            onOpenPet3.Invoke();
        });


        petListBox.SynchroPlayer();
        // Passes the clicked image's pet to the property box, which shows or hides its details
        // depending on whether that pet has a PetModel.
        petListBox.onClick.AddListener((value)=>
        {
            propertyBox.SetPet(value.pet);
        });

        petGroup.onClick.AddListener(GroupClickHandle);

        // Activates the property box whatever tab state OnEnable set.
        propertyBox.gameObject.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

    } 
    /// <summary>
    /// Event carrying a clicked pet image; PetPlaneEvent below takes no argument and backs the
    /// three tab-open events.
    /// </summary>
    public class PetPlaneClickEvent : UnityEvent<PetShowImage> { }

    public class PetPlaneEvent : UnityEvent { }
}
