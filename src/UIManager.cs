using LitJson;
using STICKGAME;
using System.Collections.Generic;
using Toast;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// UI manager
/// </summary>
public class UIManager : MonoSingleton<UIManager>
{
    /// <summary>
    /// Game over panel
    /// </summary>
    public GameOverPanel gameOverPanel;

    /// <summary>
    /// Upgrade shop panel
    /// </summary>
    public UpgradePanel upgradePanel;

    /// <summary>
    /// Battle UI panel
    /// </summary>
    public BattleUIPanel battleUIPanel;

    /// <summary>
    /// Difficulty panel
    /// </summary>
    public DifficultyPanel difficultyPanel;

    /// <summary>
    /// Battle pet panel
    /// </summary>
    public BattlePetPanel battlePetPanel;

    /// <summary>
    /// Spoils panel
    /// </summary>
    public SpoilsPanel spoilsPanel;

    /// <summary>
    /// Prize panel
    /// </summary>
    public PrizePanel prizePanel;

    /// <summary>
    /// Fail panel
    /// </summary>
    public FailPanel failPanel;

    /// <summary>
    /// Map panel
    /// </summary>
    public MapPanel mapPanel;

    /// <summary>
    /// Shop panel
    /// </summary>
    public ShopPanel shopPanel;

    /// <summary>
    /// Hero panel
    /// </summary>
    public HeroPanel heroPanel;

    /// <summary>
    /// Postwar panel
    /// </summary>
    public PostwarPanel postwarPanel;

    /// <summary>
    /// Ending panel
    /// </summary>
    public EndingPanel endingPanel;

    /// <summary>
    /// Tip panel
    /// </summary>
    public EquipTipsPanel equipTipsPanel;

    /// <summary>
    /// Pet tips panel
    /// </summary>
    public PetTipsPanel petTipsPanel;

    /// <summary>
    /// Alert panel
    /// </summary>
    public AlertPanel alertPanel;

    /// <summary>
    /// Card panel
    /// </summary>
    public CardPanel cardPanel;

    /// <summary>
    /// Novice guide panel
    /// </summary>
    public NoviceGuidePanel noviceGuidePanel;

    /// <summary>
    /// Rest panel
    /// </summary>
    public RestPanel restPanel;

    /// <summary>
    /// Adventurep panel
    /// </summary>
    public AdventurePanel adventurePanel;

    /// <summary>
    /// Main panel
    /// </summary>
    public MainPanel mainPanel;

    /// <summary>
    /// Dps panel
    /// </summary>
    public DpsPanel dpsPanel;

    /// <summary>
    /// Advertisement panel
    /// </summary>
    public AdvertisementPanel advertisementPanel;

    /// <summary>
    /// Skill spoils panel
    /// </summary>
    public SkillSpoilsPanel skillSpoilsPanel;

    /// <summary>
    /// Pet battle panel
    /// </summary>
    public PetBattlePanel petBattlePanel;

    /// <summary>
    /// Select skill panel
    /// </summary>
    public SelectSkillPanel selectSkillPanel;

    /// <summary>
    /// Skill synthesis panel
    /// </summary>
    public SkillSynthesisPanel skillSynthesisPanel;
    
    /// <summary>
    /// Pet synthesis panel
    /// </summary>
    public PetSynthesisPanel petSynthesisPanel;

    /// <summary>
    /// Eyes panel
    /// </summary>
    public EyesPanel eyesPanel;

    /// <summary>
    /// Inherit skill panel
    /// </summary>
    public InheritSkillPanel inheritSkillPanel;

    /// <summary>
    /// Inherit pet panel
    /// </summary>
    public InheritPetPanel inheritPetPanel;

    /// <summary>
    /// Settle panel
    /// </summary>
    public SettlePanel settlePanel;

    /// <summary>
    /// Purchase panel
    /// </summary>
    public StorePanel storePanel;

    /// <summary>
    /// Top panel
    /// </summary>
    public TopPanel topPanel;

    /// <summary>
    /// Handbook panel
    /// </summary>
    public HandbookPanel handbookPanel;

    /// <summary>
    /// Guide panel
    /// </summary>
    public GuidePanel guidePanel;

    /// <summary>
    /// Debug panel
    /// </summary>
    public DebugPanel debugPanel;

    /// <summary>
    /// Panel list
    /// </summary>
    private BasePanel[] panelList;

    /// <summary>
    /// Init complete event
    /// </summary>
    public UICompleteEvent onInitComplete { get; set; } = new UICompleteEvent();

    /// <summary>
    /// Panel open event
    /// </summary>
    public UIManagerEvent onPanelOpen { get; set; } = new UIManagerEvent();

    /// <summary>
    /// Panel close event
    /// </summary>
    public UIManagerEvent onPanelClose { get; set; } = new UIManagerEvent();

    /// <summary>
    /// Mediator list
    /// </summary>
    private List<Mediator> mediators;

    /// <summary>
    /// Skill tip
    /// </summary>
    public SkillTip skillTip;

    /// <summary>
    /// Init
    /// </summary>
    public void Init()
    {
        //binding mediator
        mediators = new List<Mediator>
        {
            gameObject.AddComponent<NoviceGuideMediator>(),
            gameObject.AddComponent<MainMediator>(),
            gameObject.AddComponent<MissionMediator>(),
            gameObject.AddComponent<HeroMediator>(),
            gameObject.AddComponent<CardMediator>(),
            gameObject.AddComponent<MapMediator>(),
            gameObject.AddComponent<AdventureMediator>(),
            gameObject.AddComponent<EyesMediator>(),
            gameObject.AddComponent<InheritMediator>(),
            gameObject.AddComponent<PostwarMediator>(),
            gameObject.AddComponent<PrewarMediator>(),
            gameObject.AddComponent<SynthesisMediator>(),
            gameObject.AddComponent<ShopMediator>(),
            gameObject.AddComponent<StoreMediator>(),
            gameObject.AddComponent<GuideMediator>(),
            gameObject.AddComponent<PetBattleMediator>(),
        };
        // Each mediator reports itself through onInitComplete, and it is then dropped from the
        // list. When the last one reports, the list is empty and the manager's own onInitComplete
        // fires once. A mediator that never reports holds this back indefinitely.
        foreach (Mediator mediator in mediators)
        {
            mediator.onInitComplete.AddListener((value) =>
            {
                // Removing from the list here is only safe if the mediator invokes its event after
                // this foreach has finished. An invoke made synchronously during the loop would
                // change the collection while it is being enumerated.
                mediators.Remove(value);
                if (mediators.Count == 0)
                {
                    onInitComplete.Invoke();
                }
            });
        }

        // The true argument includes inactive children, so panels that start hidden can still be
        // found by name.
        panelList = gameObject.GetComponentsInChildren<BasePanel>(true);
    }

    /// <summary>
    /// Get mediator
    /// </summary>
    /// <param name="t"></param>
    /// <returns></returns>
    public Mediator GetMediator(System.Type t)
    {
        // Init removes every mediator from its list once it reports ready, so this lookup reads the
        // mediator components themselves.
        foreach (Mediator mediator in gameObject.GetComponents<Mediator>())
        {
            if (mediator.GetType() == t)
            {
                return mediator;
            }
        }
        return null;
    }

    /// <summary>
    /// Get panel
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public BasePanel GetBasePanel(string name)
    {
        // The match is on the exact type name, not the GameObject name. Two panels of the same
        // class would resolve to whichever comes first in hierarchy order.
        for (int i = 0; i < panelList.Length; i++)
        {
            BasePanel panel = panelList[i];
            if (panel.GetType().Name == name)
            {
                return panel;
            }
        }
        return null;
    }

    /// <summary>
    /// Open panel
    /// </summary>
    /// <param name="type"></param>
    public void OpenPanel(string name, object obj=null)
    {
        BasePanel panel = GetBasePanel(name);
        if(panel != null)
        {
            // An unknown name is silently ignored, and no open event is raised for it.
            panel.OpenPanel(obj);
            onPanelOpen.Invoke(panel);
        }
    }

    /// <summary>
    /// Open panel
    /// </summary>
    /// <param name="panel"></param>
    public void OpenPanel(BasePanel panel, object obj = null)
    {
        // Unlike the overload that takes a name, a null panel here is not guarded against.
        panel.OpenPanel(obj);
        onPanelOpen.Invoke(panel);
    }

    /// <summary>
    /// Close panel
    /// </summary>
    /// <param name="panel"></param>
    public void ClosePanel(BasePanel panel)
    {
        panel.ClosePanel();
        onPanelClose.Invoke(panel);
    }

    /// <summary>
    /// UI complete event
    /// </summary>
    public class UICompleteEvent : UnityEvent { };

    /// <summary>
    /// UI manager event
    /// </summary>
    public class UIManagerEvent : UnityEvent<BasePanel> { };
}
