/*
 * Runs the hero menu: each toggle in a toggle group shows one sub-plane, sets the title and raises
 * a matching event. ShowPlane and CloseAllPlane keep only one plane visible at a time, together
 * with the shared background. The altar toggle instead hides all planes and opens the handbook
 * panel through UIManager, and that panel's exit button resets the toggles the way CloseAll does.
 * The help button opens guides chosen by which plane is showing.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using UnityEngine.UI;

public class HeroPanel : BasePanel
{
    public PropertyPlane propertyPlane;
    public PetPlane petPlane;
    public PetSkillPlane petSkillPlane;
    public EquipPlane equipPlane;
    public RunePlane runePlane;
    public ForgePlane forgePlane;
    public AdventurePlane adventurePlane;
    public TalentPlane talentPlane;
    public CardPlane cardPlane;
    public AltarPlane altarPlane;
    public HandbookPlane handbookPlane;
    public StorePlane luckDrawPlane;
    public SetupPlane setupPlane;

    public Toggle propertyPlaneBtn;
    public Toggle petPlaneBtn;
    public Toggle petSkillPlaneBtn;
    public Toggle equipPlaneBtn;
    public Toggle forgePlaneBtn;
    public Toggle adventurePlaneBtn;
    public Toggle talentPlaneBtn;
    public Toggle cardPlaneBtn;
    public Toggle altarPlaneBtn;
    public Toggle handbookPlaneBtn;
    public Toggle luckDrawPlaneBtn;
    public Toggle setupBtn;

    public ToggleGroup toggleGroup;

    public Button exitBtn;
    public Button helpBtn;

    public GameObject talentPlaneBtnLock;


    public TipPoint propertyPlaneTip;
    public TipPoint petPlaneTip;
    public TipPoint equipPlaneTip;
    public TipPoint talentPlaneTip;

    public Toggle currentShow;
    public GameObject currentPlane;

    public GameObject bgBox;

    public Text titleText;

    GameObject currentObj;

    /// <summary>
    /// True while no plane is open; ShowPlane uses it to turn off allowSwitchOff on the first open,
    /// and both close paths set it back.
    /// </summary>
    private bool planeClose = true;

    /// <summary>
    /// Listeners are wired here, so toggles switched on before Start runs show nothing.
    /// </summary>
    void Start()
    {
        petSkillPlane.Init();

        exitBtn.onClick.AddListener(() =>
        {
            CloseAll();

        });


        // Setting isOn to false elsewhere also fires these listeners, so each returns early on
        // false.
        propertyPlaneBtn.onValueChanged.AddListener((bool isOn) =>
        {
            if (!isOn) return;
            ShowPlane(propertyPlane.gameObject);
            onProperty.Invoke();
            titleText.text = "属性";
        });

        petPlaneBtn.onValueChanged.AddListener((bool isOn) =>
        {
            if (!isOn) return;
            ShowPlane(petPlane.gameObject);
            onPet.Invoke();
            titleText.text = "宠物";
        });

        petSkillPlaneBtn.onValueChanged.AddListener((bool isOn) =>
        {
            if (!isOn) return;
            ShowPlane(petSkillPlane.gameObject);
            onPetSkill.Invoke();
            titleText.text = "宠物技能";
        });


        equipPlaneBtn.onValueChanged.AddListener((bool isOn) =>
        {
            if (!isOn) return;
            ShowPlane(equipPlane.gameObject);
            onEquip.Invoke();
            titleText.text = "装备";
        });

        forgePlaneBtn.onValueChanged.AddListener((bool isOn) =>
        {
            if (!isOn) return;
            ShowPlane(forgePlane.gameObject);
            onForge.Invoke();
            titleText.text = "锻造";
        });

        // Adventure and card leave titleText as it was, so it still shows the last title set.
        adventurePlaneBtn.onValueChanged.AddListener((bool isOn) =>
        {
            if (!isOn) return;
            ShowPlane(adventurePlane.gameObject);
            onAdventure.Invoke();
        });

        talentPlaneBtn.onValueChanged.AddListener((bool isOn) =>
        {
            if (!isOn) return;
            ShowPlane(talentPlane.gameObject);
            onTalent.Invoke();
            titleText.text = "天赋";
        });

        cardPlaneBtn.onValueChanged.AddListener((bool isOn) =>
        {
            if (!isOn) return;
            ShowPlane(cardPlane.gameObject);
            onCard.Invoke();
        });

        // Bypasses ShowPlane, so planeClose, allowSwitchOff and the exit button stay as they were;
        // CloseAllPlane runs first because it also closes the handbook panel that is opened right
        // after.
        altarPlaneBtn.onValueChanged.AddListener((bool isOn) =>
        {
            if (!isOn) return;

            CloseAllPlane();
            bgBox.gameObject.SetActive(false);
            MonoSingleton<UIManager>.Instance.OpenPanel(MonoSingleton<UIManager>.Instance.handbookPanel);
            onAltar.Invoke();
        });

        luckDrawPlaneBtn.onValueChanged.AddListener((bool isOn) =>
       {
           if (!isOn) return;
           ShowPlane(luckDrawPlane.gameObject);
           onLuckDraw.Invoke();
           titleText.text = "宝箱";
       });

        setupBtn.onValueChanged.AddListener((bool isOn) =>
       {
           if (!isOn) return;
           ShowPlane(setupPlane.gameObject);
           onSetup.Invoke();
           titleText.text = "设置";
       });

        // Same reset as CloseAll except that CloseAllPlane is not called, so the planes themselves
        // keep their active state.
        MonoSingleton<UIManager>.Instance.handbookPanel.exitBtn.onClick.AddListener(() =>
       {
           planeClose=true;
           toggleGroup.allowSwitchOff = true;
           propertyPlaneBtn.isOn = false;
           petPlaneBtn.isOn = false;
           petSkillPlaneBtn.isOn = false;
           equipPlaneBtn.isOn = false;
           forgePlaneBtn.isOn = false;
           adventurePlaneBtn.isOn = false;
           talentPlaneBtn.isOn = false;
           cardPlaneBtn.isOn = false;
           altarPlaneBtn.isOn = false;
           handbookPlaneBtn.isOn = false;
           luckDrawPlaneBtn.isOn = false;
           setupBtn.isOn = false;
           bgBox.gameObject.SetActive(false);
           onClose.Invoke();
       });

        // The checks are independent, so more than one guide opens if several sub-planes are
        // active; with neither the pet plane nor the talent plane showing, nothing opens.
        helpBtn.onClick.AddListener(() =>
       {
           // For the pet plane, the guide follows whichever of its show, skill or fragment
           // sub-planes is active.
           if (petPlane.gameObject.activeSelf)
           {
               if (petPlane.showPlane.gameObject.activeSelf)
               {
                   MonoSingleton<GuideManager>.Instance.Open("PetPlane1Guide");
               }
               if (petPlane.skillPlane.gameObject.activeSelf)
               {
                   MonoSingleton<GuideManager>.Instance.Open("PetPlane2Guide");
               }

               if (petPlane.fragmenPlane.gameObject.activeSelf)
               {
                   MonoSingleton<GuideManager>.Instance.Open("PetPlane3Guide");
               }
           }

           if (talentPlane.gameObject.activeSelf)
           {
               MonoSingleton<GuideManager>.Instance.Open("TalentGuide");
           }
       });
    }

    /// <summary>
    /// Switch-off must be allowed before the toggles are cleared, since a ToggleGroup with
    /// allowSwitchOff false keeps its last active toggle on. Clearing fires each listener with
    /// false, which they ignore; then every plane is hidden and onClose is raised.
    /// </summary>
    public void CloseAll()
    {
        planeClose=true;
        toggleGroup.allowSwitchOff = true;
        propertyPlaneBtn.isOn = false;
        petPlaneBtn.isOn = false;
        petSkillPlaneBtn.isOn = false;
        equipPlaneBtn.isOn = false;
        forgePlaneBtn.isOn = false;
        adventurePlaneBtn.isOn = false;
        talentPlaneBtn.isOn = false;
        cardPlaneBtn.isOn = false;
        altarPlaneBtn.isOn = false;
        handbookPlaneBtn.isOn = false;
        luckDrawPlaneBtn.isOn = false;
        setupBtn.isOn = false;
        bgBox.gameObject.SetActive(false);

        CloseAllPlane();

        onClose.Invoke();
    }

    /// <summary>
    /// onOpen is raised before the other planes are hidden and this one is shown. Switch-off is
    /// disabled only on the first open, which keeps one toggle on until a close path allows
    /// switch-off again.
    /// </summary>
    void ShowPlane(GameObject obj)
    {
        if (planeClose)
        {
            toggleGroup.allowSwitchOff = false;
        }
        planeClose = false;
        currentObj = obj;
        onOpen.Invoke();
        CloseAllPlane();
        obj.SetActive(true);
        bgBox.gameObject.SetActive(true);
        // CloseAllPlane hides the exit button, so it is shown again here.
        exitBtn.gameObject.SetActive(true);
    }

    /// <summary>
    /// Also closes the handbook panel on every call, so opening any plane dismisses it.
    /// </summary>
    void CloseAllPlane()
    {
        MonoSingleton<UIManager>.Instance.ClosePanel(MonoSingleton<UIManager>.Instance.handbookPanel);
   
        propertyPlane.gameObject.SetActive(false);
        petPlane.gameObject.SetActive(false);
        petSkillPlane.gameObject.SetActive(false);
        equipPlane.gameObject.SetActive(false);
        forgePlane.gameObject.SetActive(false);
        adventurePlane.gameObject.SetActive(false);
        talentPlane.gameObject.SetActive(false);
        cardPlane.gameObject.SetActive(false);
        altarPlane.gameObject.SetActive(false);
        handbookPlane.gameObject.SetActive(false);
        luckDrawPlane.gameObject.SetActive(false);
        setupPlane.gameObject.SetActive(false);

        exitBtn.gameObject.SetActive(false);

    }

    public class HeroPanelEvent : UnityEvent
    {
    }

    public HeroPanelEvent onProperty { get; set; } = new HeroPanelEvent();
    public HeroPanelEvent onPet { get; set; } = new HeroPanelEvent();
    public HeroPanelEvent onPetSkill { get; set; } = new HeroPanelEvent();
    public HeroPanelEvent onEquip { get; set; } = new HeroPanelEvent();
    public HeroPanelEvent onRune { get; set; } = new HeroPanelEvent();
    public HeroPanelEvent onForge { get; set; } = new HeroPanelEvent();
    public HeroPanelEvent onAdventure { get; set; } = new HeroPanelEvent();

    public HeroPanelEvent onTalent { get; set; } = new HeroPanelEvent();
    public HeroPanelEvent onCard { get; set; } = new HeroPanelEvent();
    public HeroPanelEvent onClose { get; set; } = new HeroPanelEvent();
    public HeroPanelEvent onOpen { get; set; } = new HeroPanelEvent();
    public HeroPanelEvent onAltar { get; set; } = new HeroPanelEvent();
    public HeroPanelEvent onHandbook { get; set; } = new HeroPanelEvent();
    public HeroPanelEvent onLuckDraw { get; set; } = new HeroPanelEvent();
    public HeroPanelEvent onSetup { get; set; } = new HeroPanelEvent();
}
