/*
 * Builds the map screen's list of mission buttons. SetButton clears every child under box. Then,
 * for each MapMissionData, it instantiates the prefab that matches the mission type as a child of
 * box. It wires that button's click to raise onBtnClick with the same mission. Battle missions
 * that carry a data string use a separate prefab, whose "Factor" text lists skill names built from
 * that string. Subscribers to onBtnClick decide what a click does; the panel only creates the
 * buttons and forwards clicks.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

public class MapPanel : BasePanel
{
    /// <summary>
    /// Each mission type has its own prefab field. SetButton casts every instance to GameObject and
    /// needs a Button component on it, and battleSceneFactorBtn also needs a child named "Factor"
    /// with a Text component.
    /// </summary>
    public Object FarmSceneBtn;
    public Object battleSceneBtn;
    public Object battleSceneFactorBtn;
    public Object infernalMobsBtn;
    public Object bossSceneBtn;
    public Object petShopBtn;
    public Object skillShopBtn;
    public Object restBtn;
    public Object trainBtn;
    public Object adventureBtn;
    public Object eyesBtn;
    public Object petBtn;
    public Object bigBossBtn;
    public Text currentMapLevelText;
    public Image hpImage;
    public Image mpImage;
    public Text goldText;
    /// <summary>
    /// This is the parent for the generated buttons. All of its children are destroyed on every
    /// SetButton call, so anything else parented here is removed too.
    /// </summary>
    public Transform box;
    /// <summary>
    /// It is raised with the clicked mission's data. It is created inline, so listeners can
    /// subscribe before SetButton first runs.
    /// </summary>
    public MapPanelEvent onBtnClick { get; set; } = new MapPanelEvent();
    public class MapPanelEvent : UnityEvent<MapMissionData> { }
    // Start is called before the first frame update
    void Start()
    {

    }
    public void SetButton(MapMissionData[] list)
    {
        foreach(Transform item in box)
        {
            // Destroy is deferred to the end of the frame, so removing children while iterating
            // box works. The old buttons stay under box, alongside the new ones, until that frame
            // ends.
            Destroy(item.gameObject);
        }
        // C# gives each foreach iteration a fresh variable, so every delegate below captures its
        // own mission and not the last one in the list. A mission type with no matching branch
        // gets no button.
        foreach (var data in list)
        {
            if(data.type == MapManager.MissionType.FarmScene)
            {
                var obj = Instantiate(FarmSceneBtn,box) as GameObject;
                obj.GetComponent<Button>().onClick.AddListener(delegate {
                    onBtnClick.Invoke(data);
                });
            }
            else if(data.type == MapManager.MissionType.BattleScene)
            {
                // For example, a data string "a;b" yields two lines of text, one for each part.
                if(data.data != "")
                {
                    var obj = Instantiate(battleSceneFactorBtn, box) as GameObject;
                    obj.GetComponent<Button>().onClick.AddListener(delegate {
                        onBtnClick.Invoke(data);
                    });
                    // The text is reset before the loop, so a recycled prefab text never leaks
                    // into the list.
                    Text factorList = obj.transform.Find("Factor").GetComponent<Text>();
                    var factors = data.data.Split(';');
                    factorList.text = "";
                    foreach (var st in factors)
                    {
                        // Each part is passed with 1 to SkillManager.CreateSkill, and only the
                        // returned skill's name is used. Every name is followed by a newline, so
                        // the text ends with a line break.
                        var skill = SkillManager.CreateSkill(st, 1);
                        factorList.text = factorList.text + skill.name + "\n";
                    }
                }
                else
                {
                    var obj = Instantiate(battleSceneBtn, box) as GameObject;
                    obj.GetComponent<Button>().onClick.AddListener(delegate {
                        onBtnClick.Invoke(data);
                    });
                }

            }
            else if (data.type == MapManager.MissionType.InfernalMobs)
            {
                var obj = Instantiate(infernalMobsBtn, box) as GameObject;
                obj.GetComponent<Button>().onClick.AddListener(delegate {
                    onBtnClick.Invoke(data);
                });

            }
            else if (data.type == MapManager.MissionType.BossScene)
            {
                var obj = Instantiate(bossSceneBtn, box) as GameObject;
                obj.GetComponent<Button>().onClick.AddListener(delegate {
                    onBtnClick.Invoke(data);
                });
            }
            else if (data.type == MapManager.MissionType.BigBossScene)
            {
                var obj = Instantiate(bigBossBtn, box) as GameObject;
                obj.GetComponent<Button>().onClick.AddListener(delegate {
                    onBtnClick.Invoke(data);
                });
            }
            else if (data.type == MapManager.MissionType.PetShop)
            {
                var obj = Instantiate(petShopBtn, box) as GameObject;
                obj.GetComponent<Button>().onClick.AddListener(delegate {
                    onBtnClick.Invoke(data);
                });
            }
            else if (data.type == MapManager.MissionType.SkillShop)
            {
                var obj = Instantiate(skillShopBtn, box) as GameObject;
                obj.GetComponent<Button>().onClick.AddListener(delegate {
                    onBtnClick.Invoke(data);
                });
            }
            else if (data.type == MapManager.MissionType.Rest)
            {
                var obj = Instantiate(restBtn, box) as GameObject;
                obj.GetComponent<Button>().onClick.AddListener(delegate {
                    onBtnClick.Invoke(data);
                });
            }
            else if (data.type == MapManager.MissionType.Train)
            {
                var obj = Instantiate(trainBtn, box) as GameObject;
                obj.GetComponent<Button>().onClick.AddListener(delegate {
                    onBtnClick.Invoke(data);
                });
            }
            else if (data.type == MapManager.MissionType.Adventure)
            {
                var obj = Instantiate(adventureBtn, box) as GameObject;
                obj.GetComponent<Button>().onClick.AddListener(delegate {
                    onBtnClick.Invoke(data);
                });
            }
            else if (data.type == MapManager.MissionType.Eyes)
            {
                var obj = Instantiate(eyesBtn, box) as GameObject;
                obj.GetComponent<Button>().onClick.AddListener(delegate {
                    onBtnClick.Invoke(data);
                });
            }
            else if (data.type == MapManager.MissionType.PetSynthesis)
            {
                var obj = Instantiate(petBtn, box) as GameObject;
                obj.GetComponent<Button>().onClick.AddListener(delegate {
                    onBtnClick.Invoke(data);
                });
            }

        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
