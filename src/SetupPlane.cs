/*
 * Drives a settings panel with debug tools. Awake subscribes to PlayerManager events and keeps
 * running text logs of experience gains, soul stone changes and deaths, which the three log
 * buttons show in explainText. Start wires the sound and display controls to SetupManager and the
 * test buttons to PlayerManager. OnEnable copies the stored settings back into the controls.
 */
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using UnityEngine.UI;

public class SetupPlane : MonoBehaviour
{
    public Slider sliderSound;
    public Toggle toggleHurtText;
    public Toggle toggleBloodbar;
    public Toggle toggleSound;
    public Toggle toggleRecord;

    public Button mainBtn;

    public Dropdown dropdown;

    public int currentVolume;

    public Button leveupBtn;
    public Button getSkillBtn;
    public Button clearTestBtn;
    public Button goldTestBtn;
    public Button petTestBtn;
    
    public InputField idText;
    public InputField levelText;
    public InputField goldText;

    public Button expBtn;
    public Button soulBtn;
    public Button deadBtn;
    public Text explainText;
    /// <summary>
    /// Number of lines added to expStr since it was last cleared.
    /// </summary>
    private int expCount = 0;
    private string expStr = "";
    private string soulStr = "";
    private string deadStr = "";
    
    void Start()
    {
        clearTestBtn.onClick.AddListener(() =>
        {
            // Deletes every PlayerPrefs key.
            PlayerPrefs.DeleteAll();
        });
        getSkillBtn.onClick.AddListener(() =>
        {
            // int.Parse throws on empty or non-numeric input. If it does, the skill is not added
            // and the fields are not cleared.
            var skill = Singleton<PlayerManager>.Instance.skillCardController.AddSkill(idText.text, int.Parse(levelText.text));
            skill.enabled = true;
            idText.text = "";
            levelText.text = "";
        });
        leveupBtn.onClick.AddListener(() =>
        {
            // Raises the level by 10 by writing the field directly.
            Singleton<PlayerManager>.Instance.player.level += 10;
        });
        goldTestBtn.onClick.AddListener(() =>
        {
            Singleton<PlayerManager>.Instance.AddGold(int.Parse(goldText.text));
        });

        sliderSound.onValueChanged.AddListener((float v) =>
        {
            // Reads the control rather than the argument, and both hold the same value.
            MonoSingleton<SetupManager>.Instance.volume = sliderSound.value;
        });
        toggleHurtText.onValueChanged.AddListener((bool v) =>
        {
            MonoSingleton<SetupManager>.Instance.isOpenHurtText = toggleHurtText.isOn;
        });
        toggleSound.onValueChanged.AddListener((bool v) =>
        {
            MonoSingleton<SetupManager>.Instance.isOpenVolume = toggleSound.isOn;
        });
        toggleBloodbar.onValueChanged.AddListener((bool v) =>
        {
            MonoSingleton<SetupManager>.Instance.isOpenBloodbar = toggleBloodbar.isOn;
        });
        dropdown.GetComponent<GameImage>().onMouseClick.AddListener((GameImage v) =>
        {
            // Looks up the list that the Dropdown creates and puts its canvas on the UI sorting
            // layer. Find returns null if that child does not exist at click time.
            dropdown.transform.Find("Dropdown List").GetComponent<Canvas>().sortingLayerName = "UI";
        });

        expBtn.onClick.AddListener(() =>
        {
            explainText.text = expStr;
        });
        soulBtn.onClick.AddListener(() =>
        {
            explainText.text = soulStr;
        });
        deadBtn.onClick.AddListener(() =>
        {
            explainText.text = deadStr;
        });
    }

    private void Awake()
    {
        // Relies on PlayerManager and its player already existing when this Awake runs.
        Singleton<PlayerManager>.Instance.player.onAddExp.AddListener((v1, v2) =>
        {
            // Bounds the log: after 51 lines, the next gain clears it and the count restarts at
            // one.
            if (expCount > 50)
            {
                expCount = 0;
                expStr = "";
            }
            expStr += $"获得经验{v1.Counting()}(+{v2}) 当前（{Singleton<PlayerManager>.Instance.player.exp.Counting()}/{Singleton<PlayerManager>.Instance.player.needExp.Counting()}）\n";
            expCount++;
        });
        Singleton<PlayerManager>.Instance.onSoulStoneChange.AddListener(() =>
        {
            // The soul and death logs are appended to without any reset in this class.
            soulStr += Singleton<PlayerManager>.Instance.soulExplain + "\n";
        });
        Singleton<PlayerManager>.Instance.onDead.AddListener(() =>
        {
            deadStr += Singleton<PlayerManager>.Instance.player.mainBody.deadCode + "\n";
        });
    }

    private void OnEnable()
    {
        explainText.text = expStr;
        explainText.text = soulStr;
        explainText.text = deadStr;
        // Assigning a different value fires the onValueChanged handlers from Start, which write
        // the same value back to SetupManager.
        sliderSound.value = MonoSingleton<SetupManager>.Instance.volume;
        toggleSound.isOn = MonoSingleton<SetupManager>.Instance.isOpenVolume;
        toggleHurtText.isOn = MonoSingleton<SetupManager>.Instance.isOpenHurtText;
        toggleBloodbar.isOn = MonoSingleton<SetupManager>.Instance.isOpenBloodbar;
    }
}
