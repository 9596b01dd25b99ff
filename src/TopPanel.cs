/*
 * Top bar showing gold, soul stones, mission floor, difficulty and an equipment material count.
 * Start subscribes to change events on the player and mission managers. It also sets each label at
 * once, since the listeners fire only on later changes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class TopPanel : BasePanel
{
    public Text goldText;
    public Text soulText;
    public Text stuffText;
    public Text levelText;
    public Text difficultyText;

    /// <summary>
    /// Both manager singletons must exist before this Start runs.
    /// </summary>
    private void Start()
    {
        PlayerManager.Instance.onGoldChange.AddListener(() =>
        {
            goldText.text = PlayerManager.Instance.gold.Counting();
        });
        goldText.text = PlayerManager.Instance.gold.Counting();

        PlayerManager.Instance.onSoulStoneChange.AddListener(() =>
        {
            soulText.text = PlayerManager.Instance.soulStone.Counting();
        });
        soulText.text = PlayerManager.Instance.soulStone.Counting();

        MissionManager.Instance.onMissionProgressChange.AddListener(() =>
        {
            levelText.text = ("当前层数：" +MissionManager.Instance.missionProgress.ToString());
        });
        levelText.text = ("当前层数：" +MissionManager.Instance.missionProgress.ToString());
        
        MissionManager.Instance.onDifficultyChange.AddListener(() =>
        {
            difficultyText.text = ("难度：" + MissionManager.Instance.difficultyData.difficultyTextData.name);
        });

        // The material count refreshes only when equipment is decomposed; the event data is
        // ignored.
        PlayerManager.Instance.onDecomposeEquip.AddListener((data) =>
        {
            stuffText.text = PlayerManager.Instance.stuffEquip4.ToString();
        });
        difficultyText.text = ("难度：" + MissionManager.Instance.difficultyData.difficultyTextData.name);

        stuffText.text = PlayerManager.Instance.stuffEquip4.ToString();
    }
}
