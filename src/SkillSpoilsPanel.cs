using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 技能背包
/// </summary>
public class SkillSpoilsPanel : BasePanel
{
    public SkillRectBox skillRectBoxLeft;
    public SkillRectBox skillRectBoxRight;

    public Button levelupBtn;
    public Button replaceBtn;
    public Button useBtn;
    public Button formulaBtn;
    public Button exitBtn;
    public GameObject playerSkillBox;
    public ElementBox elementBox;
    public SkillSpoilsBox skillBagBox;

    public GameObject maskSelectBox;//选中技能察看

    public Button changeBtn;//刷新按钮
    public Button dlevelBtn;
    public Text changeText;
    public Text deviceGoldText;
    public Text deviceLevelText;
    public Text deviceText;

    public SkillBagPanelEvent onLevelup { get; set; } = new SkillBagPanelEvent();
    public SkillBagPanelEvent onReplace { get; set; } = new SkillBagPanelEvent();
    public SkillBagPanelEvent onUse { get; set; } = new SkillBagPanelEvent();
    public SkillBagPanelEvent onEnd { get; set; } = new SkillBagPanelEvent();
    public SkillBagRecastPanelEvent onRecastGold { get; set; } = new SkillBagRecastPanelEvent();
    public SkillBagRecastPanelEvent onRecastAds { get; set; } = new SkillBagRecastPanelEvent();
    public SkillBagPanelChangeEvent onChange { get; set; } = new SkillBagPanelChangeEvent();
    public SkillBagPanelChangeEvent onDeviceLevelup { get; set; } = new SkillBagPanelChangeEvent();

    public Text physicalText;
    public Text fireText;
    public Text iceText;
    public Text thunderText;

    public GameObject poolBox;
    public GameObject todoBox;

    public Button recastIntoBtn;
    public Button recastExitBtn;
    public GameObject recastBox;
    public Button recastGoldBtn;
    public Button recastAdsBtn;
    public Text recastGoldText;
    public SkillCard recastSkillCard;
    /// <summary>
    /// Slot chosen in skillBagBox; null until a slot is clicked or SetSkill falls back to the first
    /// passive slot.
    /// </summary>
    SkillSelectImage selectSkill; //选中的技能


    /// <summary>
    /// Offered card images built by SetSkill; OperationOver removes the consumed one, and
    /// UpdateSelect toggles their enable state by price.
    /// </summary>
    List<SkillSelectImage> skillImageTodoList;//可以购买的技能
    public Transform todoSkillBox;//可购买技能盒子
    public Transform poolSkillBox;//可购买技能盒子
    string type = "";//打开类型

    /// <summary>
    /// Offered card chosen on the right side; null when none is chosen or after it has been
    /// consumed.
    /// </summary>
    SkillSelectImage selectBoxSkill;//选中的技能
    private void Awake()
    {
        recastGoldBtn.onClick.AddListener(
            () =>
            {
                // Recast acts on the slot skill, not on the offered card, so a slot must be
                // selected first.
                onRecastGold.Invoke(selectSkill.skill);
            }
        );
        recastAdsBtn.onClick.AddListener(
           () =>
           {
               onRecastAds.Invoke(selectSkill.skill);
           }
       );

        recastExitBtn.onClick.AddListener(
            () =>
            {
                recastBox.SetActive(false);
            }
        );

        recastIntoBtn.onClick.AddListener(
           () =>
           {
               recastBox.SetActive(true);
           }
       );
        //升级技能
        levelupBtn.onClick.AddListener(
            () =>
            {
                // Passes the offered card first and the slot skill second; UpdateBtn only makes
                // this button interactable when both are selected.
                onLevelup.Invoke(selectBoxSkill.skill, selectSkill.skill,type);
            }
        );

        dlevelBtn.onClick.AddListener(
            () =>
            {
                onDeviceLevelup.Invoke();
                UpdateDevice();
            }
        );

        //技能替换
        replaceBtn.onClick.AddListener(
            () =>
            {
                Alert.Show("是否替换"+selectSkill.skill.name, name =>
                {
                    // Runs only after confirmation: the card takes the slot id as its index before
                    // the event fires, so the receiver knows which slot it targets.
                    selectBoxSkill.skill.index = int.Parse(selectSkill.id);
                    onReplace.Invoke(selectBoxSkill.skill, selectSkill.skill, type);
                }, name =>
                {

                });
               
            }
        );
        //技能使用
        useBtn.onClick.AddListener(
            () =>
            {
                // Same index assignment as replace, but without a confirmation step.
                selectBoxSkill.skill.index = int.Parse(selectSkill.id);
                onUse.Invoke(selectBoxSkill.skill, selectSkill.skill,type);
            }
        );
        //碎片转换
        formulaBtn.onClick.AddListener(
           () =>
           {
               // The synthesis panel is opened before its formula plane is initialised and filled.
               um.OpenPanel(um.skillSynthesisPanel);
               um.skillSynthesisPanel.formulaPlane.Init(true);
               um.skillSynthesisPanel.formulaPlane.UpdateData();
           }
       );

        skillBagBox.onClick.AddListener(
            (SkillSelectImage value) =>
            {
                ClearSelect();
                SelectSkill(value);
            }
        );

        changeBtn.onClick.AddListener(
            () =>
            {
                onChange.Invoke();
            }
        );

        // Every gold change re-checks which pool cards are affordable and whether the device
        // level-up price is covered.
        pm.onGoldChange.AddListener(
            () =>
            {
                UpdateSelect();
                UpdateDevice();
            }
        );

        pm.player.deviceRole.onLevelChange.AddListener(() =>
        {
            // Level-up stays possible only below arrowMaxLevel and only when gold covers the cost;
            // e.g. level 4 with max 5 and a cost of 300 needs at least 300 gold.
            if (pm.player.deviceRole.level < pm.player.property.arrowMaxLevel.value)
            {
                dlevelBtn.interactable = pm.gold >= (long)pm.GetDeviceRoleLevelupGold();
            }
            else
            {
                dlevelBtn.interactable = false;
            }
            UpdateSkill();//等级变化被动图标将会解锁
        });
        UpdateDevice();
    }

    private void OnEnable()
    {
        pm.player.UpdateDevice();
    }

    void UpdateDevice()
    {
        deviceGoldText.text = pm.GetDeviceRoleLevelupGold() + "";
        deviceLevelText.text = pm.player.deviceRole.level + "";

        if (pm.player.deviceRole.level < pm.player.property.arrowMaxLevel.value)
        {
            dlevelBtn.interactable = pm.gold >= (long)pm.GetDeviceRoleLevelupGold();
        }
        else
        {
            // At or above the cap, the level is written back to arrowMaxLevel, so a level that
            // overshot is clamped.
            pm.player.deviceRole.level = (int)pm.player.property.arrowMaxLevel.value;
            dlevelBtn.interactable = false;
        }
        // Adds one line per star grade with its rate formatted by P(), each in its own colour; the
        // last line has no trailing newline.
        deviceText.text = "<color=#FFFFFF>一星" + pm.player.deviceRole.deviceData.rateGrade1.P() + "</color>\n";
        deviceText.text += "<color=#00FF3F>二星" + pm.player.deviceRole.deviceData.rateGrade2.P() + "</color>\n";
        deviceText.text += "<color=#0023FF>三星" + pm.player.deviceRole.deviceData.rateGrade3.P() + "</color>\n";
        deviceText.text += "<color=#CA00FF>四星" + pm.player.deviceRole.deviceData.rateGrade4.P() + "</color>\n";
        deviceText.text += "<color=#FF9700>五星" + pm.player.deviceRole.deviceData.rateGrade5.P() + "</color>";

    }

    void ClearSelect()
    {
        selectSkill = null;
        skillBagBox.ClearSelect();
    }

    public override void ClosePanel()
    {
        base.ClosePanel();
        ClearSelect();
    }

    public override void OpenPanel(object obj = null)
    {
        base.OpenPanel();
        // The left detail view always starts empty, while the right one keeps an offered card that
        // is still shown, so that choice survives reopening.
        skillRectBoxLeft.SetSkill(null);
        if (skillRectBoxRight.skillImage.skill == null)
        {
            skillRectBoxRight.SetSkill(null);
        }
        UpdateSkill();
        // Reapplies the highlight, recast card and buttons for a slot still held from before.
        if (selectSkill)
        {
            SelectSkill(selectSkill);
        }
     
    }
    void OperationOver(bool right = false)
    {
        skillRectBoxRight.SetSkill(null);
        // Removes the consumed card from the list and destroys its object; the break leaves the
        // loop right after Remove, since continuing to enumerate a changed list throws.
        foreach (var s in skillImageTodoList)
        {
            if (s == selectBoxSkill)
            {
                skillImageTodoList.Remove(selectBoxSkill);
                Destroy(selectBoxSkill.gameObject);
                selectBoxSkill = null;
                break;
            }
        }
        // When the card was found, selectBoxSkill is now null, so UpdateBtn leaves all three
        // action buttons disabled.
        UpdateBtn();
    }

    /// <summary>
    /// 技能升级成功
    /// </summary>
    public void LevelupSkill()
    {
        // Same sequence as ReplaceSkill and UseSkill: rebuild the views, reselect the slot to
        // refresh buttons and recast card, then drop the used card.
        UpdateSkill();
        SelectSkill(selectSkill);
        OperationOver();
    }

    public void ReplaceSkill(Skill skill)
    {
        UpdateSkill();
        SelectSkill(selectSkill);
        OperationOver();
    }

    public void UseSkill(Skill skill)
    {
        UpdateSkill();
        SelectSkill(selectSkill);
        OperationOver();
    }


    /// <summary>
    /// 更新，重铸结束调用
    /// </summary>
    public void UpdateSkill()
    {
        skillBagBox.UpdateSkill();
        elementBox.Refresh();
        physicalText.text = pm.player.attackController.hurtElement.physical+"";
        fireText.text = pm.player.attackController.hurtElement.fire + "";
        iceText.text = pm.player.attackController.hurtElement.ice + "";
        thunderText.text = pm.player.attackController.hurtElement.thunder + "";
        UpdateRecastSkill();
    }

    void SelectSkill(SkillSelectImage sbi)
    {
        sbi.select = true;
        selectSkill = sbi;
        UpdateRecastSkill();
        UpdateBtn();
    }

    void UpdateRecastSkill()
    {
        if (selectSkill != null)
        {
            recastSkillCard.SetSkill(selectSkill.skill, false);
            // An empty slot shows a recast price of 0; otherwise recastGold is rounded up, e.g.
            // 12.3 shows as 13.
            if(selectSkill.skill!=null)
                recastGoldText.text = Mathf.Ceil(selectSkill.skill.recastGold) + "";
            else
            recastGoldText.text ="0";
        }
       
    }

    void UpdateSelect()
    {
        changeText.text = pm.cardChangeCount + "";

        // Only pool cards cost gold: each is enabled when its price is at most current gold, e.g.
        // 120 gold enables a 120 card but not a 121 card.
        if (type == "pool")
        {
            foreach (var s in skillImageTodoList)
            {
                if (s.skill.gold <= pm.gold)
                {
                    s.enable = true;
                }
                else
                {
                    s.enable = false;
                }
            }
        }
    }
    void UpdateBtn()
    {
        // All three action buttons start disabled, and only the checks below turn them on.
        levelupBtn.interactable = false;
        replaceBtn.interactable = false;
        useBtn.interactable = false;
        if (selectSkill == null)
        {
            return;
        }

        skillRectBoxLeft.SetSkill(null);
        // A locked slot shows how to unlock it and returns early, so no action button is enabled.
        if (selectSkill.isLock)
        {
            skillRectBoxLeft.expText.text = "通过升级箭头解锁\n";

            if (selectSkill.name == "active")
            {
                // Active slot ids are offset by 2 into deviceLevelActiveList, e.g. id "3" reads
                // entry 1; passive slot ids below are offset by 10.
                skillRectBoxLeft.expText.text += $"箭头{pm.player.deviceLevelActiveList[int.Parse(selectSkill.id) - 2]}级解锁\n";

            }

            if (selectSkill.name == "passive")
            {
                skillRectBoxLeft.expText.text += $"箭头{pm.player.deviceLevelPassiveList[int.Parse(selectSkill.id) - 10]}级解锁\n";

            }
            skillRectBoxLeft.expText.text += "死亡或重置将丢失等级";

            skillRectBoxLeft.nameText.text = "";
            return;
        }

        skillRectBoxLeft.SetSkill(selectSkill.skill);

        // For an empty slot only Use can apply, and only if the card's kind fits the slot: active
        // slots take IActiveSkill cards, passive slots take all others.
        if(selectSkill.skill==null)
        {
            skillRectBoxLeft.expText.text = "空的技能栏";
            skillRectBoxLeft.nameText.text = "";
            if (selectBoxSkill != null && ((selectSkill.name == "active" && selectBoxSkill.skill is IActiveSkill) || (selectSkill.name == "passive" && !(selectBoxSkill.skill is IActiveSkill))))
            {
                //正确的技能栏
                //独一无二的技能
                if (selectBoxSkill.skill.isOnly && pm.skillCardController.GetSkills(selectBoxSkill.skill.id).Count != 0)
                {
                    // A card marked isOnly is refused when the skill card controller already holds
                    // a skill with its id.
                    useBtn.interactable = false;
                }
                else
                {
                    useBtn.interactable = true;
                }
            }
        }
        else
        {
            // Levelling up needs a selected card and a slot skill whose own level is below its
            // maxLevel. The card type is not checked here.
            if (selectBoxSkill != null)
            {
                //等级不足最大
                levelupBtn.interactable = selectSkill.skill.isLevelMax ? false : true;

                //类型正确
                if (((selectSkill.name == "active" && selectBoxSkill.skill is IActiveSkill) || (selectSkill.name == "passive" && !(selectBoxSkill.skill is IActiveSkill))))
                {
                    // Replace is refused only when all three hold: the card has a different
                    // rootId, its id is already held, and its id differs from the slot skill's.
                    if ( selectSkill.skill.rootId != selectBoxSkill.skill.rootId && pm.skillCardController.GetSkills(selectBoxSkill.skill.id).Count != 0&& selectSkill.skill.id!= selectBoxSkill.skill.id)
                    {
                        //不同但是又有
                        replaceBtn.interactable = false;
                    }
                    else
                    {
                        replaceBtn.interactable = true;
                    }
                }


            }
            
        }

        //右侧技能钱不够不允许任何操作
        if (skillRectBoxRight != null)
        {
            // These checks run last and override the ones above: a pool card costing more than
            // current gold disables every action, and a card whose rootId is already held cannot
            // be used.
            if (skillRectBoxRight.skillImage != null&& skillRectBoxRight.skillImage.skill != null)
            {
                if (type=="pool"&&skillRectBoxRight.skillImage.skill.gold > pm.gold)
                {
                    levelupBtn.interactable = false;
                    replaceBtn.interactable = false;
                    useBtn.interactable = false;
                }
                if (pm.skillCardController.ContainsRootSkill(skillRectBoxRight.skillImage.skill.rootId))
                {
                    useBtn.interactable = false;
                }
            }
        }
        

     
    
    }

    public void SetSkill(List<Skill> list,string type)
    {
        // Rebuilds the offered list from scratch: both containers are emptied, and only the one
        // matching type is shown and used as the parent.
        this.type = type;
        selectBoxSkill = null;
        todoSkillBox.RemoveAll();
        poolSkillBox.RemoveAll();
        Transform parent = null;
        todoBox.SetActive(false);
        poolBox.SetActive(false);
        if (type == "todo")
        {
            parent = todoSkillBox;
            todoBox.SetActive(true);
        }
          
        if (type == "pool")
        {
            parent = poolSkillBox;
            poolBox.SetActive(true);
        }
          
        skillRectBoxRight.SetSkill(null);
        skillImageTodoList = new List<SkillSelectImage>();
        foreach (var s in list)
        {
            // Each card image comes from the UI/Image/SkillSelectImage prefab under Resources.
            var obj = Instantiate(Resources.Load("UI/Image/SkillSelectImage"), parent) as GameObject;
            var ssi = obj.GetComponent<SkillSelectImage>();
            
            ssi.transform.localPosition = Vector3.zero;
            ssi.isLock = false;
            ssi.SetSkill(s);
            ssi.onMouseClick.AddListener(
                (GameImage value) =>
                {
                    // Clicking a card clears every other highlight, so only one offered card is
                    // selected at a time; the card is then shown on the right and the buttons are
                    // recomputed.
                    foreach (var item in skillImageTodoList)
                    {
                        item.select = false;
                    }
                    selectBoxSkill = value as SkillSelectImage;
                    selectBoxSkill.select = true;
             
                    skillRectBoxRight.SetSkill(selectBoxSkill.skill);
                    UpdateBtn();
                }
            );
            skillImageTodoList.Add(ssi);
            if(type=="todo")
                ssi.ShowGold=false;
            if (type == "pool")
                ssi.SetGold(s.gold);
        }
        if (selectBoxSkill == null)
        {
            // With some gold and a non-empty list, the first card is preselected; with zero gold
            // nothing is preselected, whatever the type.
            if (pm.gold > 0&&list.Count>0)
            {
                selectBoxSkill = skillImageTodoList[0];
                selectBoxSkill.select = true;
                skillRectBoxRight.SetSkill(selectBoxSkill.skill);
            }
        }
     
      
        // The fallback is the first passive slot, and SelectSkill also refreshes the recast card
        // and the buttons.
        if (selectSkill == null)
        {
            //默认点击第一张牌
            SelectSkill(skillBagBox.passiveSkillList[0]);
        }
        // Buttons and pool affordability are refreshed last, once both selections are settled.
        UpdateBtn();
        UpdateSelect();
    }

    /// <summary>
    /// Carries the offered card, the slot skill and the open type to the level-up, replace, use and
    /// end listeners.
    /// </summary>
    public class SkillBagPanelEvent:UnityEvent<Skill,Skill,string>
    {

    }

    public class SkillBagRecastPanelEvent : UnityEvent<Skill>
    {

    }

    public class SkillBagPanelChangeEvent : UnityEvent
    {

    }

}
