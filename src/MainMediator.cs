/*
 * Runs the main menu's floor selector and its start, continue and restart buttons. UpdateShow
 * derives the selectable floor from mm.highestProgress and is rerun after a mission completes, a
 * scene ends or the save finishes loading. The arrow buttons move the choice in steps of 5 without
 * going below 0 or above the highest floor reached.
 */
using UnityEngine.Events;

public class MainMediator : Mediator
{
    public int progress = 0;
    /// <summary>
    /// Upper bound for the right arrow, equal to the highest floor reached.
    /// </summary>
    int maxProgress = 0;

    private void Start()
    {
        onInitComplete.Invoke(this);
        mm.onMissionComplete.AddListener(delegate(Scene scene) { UpdateShow(); });
        mm.onSceneOver.AddListener(delegate { UpdateShow(); });
        UpdateShow();
        // The panel opens before the save is read: show it again with the saved floor and phase.
        MonoSingleton<GameManager>.Instance.onReadComplete.AddListener(delegate
        {
            UpdateShow();
            um.mainPanel.ClosePanel();
            um.mainPanel.OpenPanel();
        });
        // 绑定事件
        um.mainPanel.leftBtn.onClick.AddListener(delegate
        {
            // Steps of 5 keep progress on the same offset within the block of five; from 1 the
            // left arrow does nothing, since -4 is below 0.
            if ((progress - 5) >= 0)
            {
                progress -= 5;
                um.mainPanel.selectLevelText.text = progress.ToString();
            }
        });

        um.mainPanel.rightBtn.onClick.AddListener(delegate
        {
            if ((progress + 5) <= maxProgress)
            {
                progress += 5;
                um.mainPanel.selectLevelText.text = progress.ToString();
            }
        });

        um.mainPanel.intoBtn.onClick.AddListener(delegate
        {
            if (mm.phase == MainManager.Phase.New)
            {
                um.mainPanel.ClosePanel();
                mm.Phase_New();
            }
            else
            {
                um.mainPanel.ClosePanel();
                mm.Phase_Continue();
            }
        });
        um.mainPanel.agBtn.onClick.AddListener(delegate
        {
            // Confirming settles the war with "self" as the argument; cancelling does nothing.
            Alert.Show("重新开始", delegate(object v)
            {
                mm.Phase_WarSettle("self");
            }, delegate(object v) { });
        });

        mm.onMissionFail.AddListener(delegate(Scene value)
        {
            // After a failed mission, the restart button is hidden and the enter button is
            // labelled as a fresh start.
            um.mainPanel.agBtn.gameObject.SetActive(false);
            um.mainPanel.intoText.text = "开始";
        });
    }

    #region MapMediator事件

    public MapMediatorEvent onInto { get; set; } = new MapMediatorEvent();

    #endregion

    #region 私有方法

    void UpdateShow()
    {
        um.mainPanel.levelText.text = $"最高到达{mm.highestProgress}层";
        // Picks the first floor of the block of five that holds the highest floor. 12 gives 10 + 1
        // = 11, 10 gives 10 - 4 = 6, and 3 gives 0 + 1 = 1.
        progress = mm.highestProgress - mm.highestProgress % 5;
        progress += mm.highestProgress % 5 == 0 ? -4 : 1;
        // A highest floor of 0 yields -4, so it is clamped to floor 1.
        if (progress <= 0)
        {
            progress = 1;
        }

        maxProgress = mm.highestProgress;
        um.mainPanel.selectLevelText.text = progress.ToString();
    }
    #endregion


    #region 内部类

    public class MapMediatorEvent : UnityEvent
    {
    }

    #endregion
}
