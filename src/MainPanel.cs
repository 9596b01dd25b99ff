/*
 * Main menu panel. Its buttons open the store and handbook panels, and the intro button swaps the
 * intro objects, plays the attack animation and opens the hero and top panels. Each time the panel
 * is enabled, it relabels the enter button and shows the restart button only when mm is past the
 * New phase.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainPanel : BasePanel
{
    public Button intoBtn;
    public Button agBtn;
    public Text levelText;
    public Text maxlevelText;
    public Text intoText;
    public Text selectLevelText;
    public Button leftBtn;
    public Button rightBtn;
    public Button storeBtn;
    public Button handbookBtn;
    public Button intoMainBtn;
    public GameObject intoMainObj;
    public GameObject intoMainObj2;
    public AnimeImage animeImage;

    void Start()
    {
        storeBtn.onClick.AddListener(() => { um.OpenPanel(um.storePanel); });
        handbookBtn.onClick.AddListener(() => { um.OpenPanel(um.handbookPanel); });
        intoMainBtn.onClick.AddListener(() =>
        {
            intoMainObj.gameObject.SetActive(false);
            intoMainObj2.gameObject.SetActive(true);
            animeImage.Attack();
            UIManager.Instance.OpenPanel(UIManager.Instance.heroPanel);
            UIManager.Instance.OpenPanel(UIManager.Instance.topPanel);
        });
    }

    void OnEnable()
    {
        levelText.text = $"最高到达{mm.highestProgress}层";
        // In the New phase, the button reads as a fresh start and restart is hidden. Otherwise it
        // reads as continue and restart is shown.
        if (mm.phase == MainManager.Phase.New)
        {
            um.mainPanel.intoText.text = "开始";
            agBtn.gameObject.SetActive(false);
        }
        else
        {
            um.mainPanel.intoText.text = "继续";
            agBtn.gameObject.SetActive(true);
        }
    }
}
