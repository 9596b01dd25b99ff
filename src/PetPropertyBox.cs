/*
 * Shows the selected pet's details: name, level, melee or ranged icon, an animated sprite, star
 * grade, stat fields, two rich-text stat summaries and a row of skill icons. A pet arrives through
 * ClickPetImage or SetPet, which both end in SetPetModel; a non-null model runs UpdatePet and
 * UpdateLock and shows the panel, and null hides it. The lock, unlock and level-up buttons only
 * raise events carrying the current pet for outside handlers. Pressing a skill icon opens a
 * tooltip, which Update closes on the next left mouse release.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Events;

public class PetPropertyBox : BasePetBox
{
    public Text petNameText;

    public Text petPropertyText;

    public Transform skillListBox;

    public Text battleText;

    public Text petPropertyText2;

    public Text attackText;
    public Text defenseText;
    public Text hpText;

    public Text speedText;
    public Text levelText;
    public AnimeImage animeImage;

    public Transform starBox;
    public Text battleTypeText;
    public Image jzImage;
    public Image ycImage;

    public Button tipBtn;
    public GameObject tipBox;
    public Button tipExitBtn;

    public GameObject petBox;

    public Pet currentPet;

    public PetShowImage currentPetImage;

    public Text goldText;

    public Button upLevelBtn;

    public PetPropertyBoxEvent onLevelUp { get; set; } = new PetPropertyBoxEvent();
    public PetPropertyBoxEvent onLock { get; set; } = new PetPropertyBoxEvent();

    public GameObject petSkillTipBox;
    public Text petSkillTipText;
    public PetSkillImage petSkillTipImage;
    public Text petSkillTipName;
    public UnityEngine.UI.ContentSizeFitter petSkillSizeFitter;

    public UnityEngine.UI.ContentSizeFitter contentSizeFitter1;
    public UnityEngine.UI.ContentSizeFitter contentSizeFitter2;
    public UnityEngine.UI.ContentSizeFitter contentSizeFitter3;
    public UnityEngine.UI.VerticalLayoutGroup group;
    public PetSkillImage uniqueSkillTipImage;
    public PetModel model;
    /// <summary>
    /// Blanks the text fields so nothing stale shows before the first pet is set.
    /// </summary>
    private void Start()
    {
        petNameText.text = "";
        petPropertyText.text = "";
        petPropertyText2.text = "";
        battleText.text = "";
        petSkillTipName.text = "";
        petSkillTipText.text = "";
        // Both lock buttons raise the same onLock event, so the handler decides the new state;
        // UpdateLock then reads currentPet.isLock to choose which button to show.
        lockBtn.onClick.AddListener(() =>
        {
            onLock.Invoke(currentPet);
            UpdateLock();
        });

        unlockBtn.onClick.AddListener(() =>
        {
            onLock.Invoke(currentPet);
            UpdateLock();
        });
        // Only raises onLevelUp; nothing here redraws the stats afterwards.
        upLevelBtn.onClick.AddListener(() =>
        {
            onLevelUp.Invoke(currentPet);
        });
        tipBtn.onClick.AddListener(() =>
        {
            tipBox.gameObject.SetActive(true);
           
        });
        tipExitBtn.onClick.AddListener(() =>
        {
            tipBox.gameObject.SetActive(false);
        });
    }

    /// <summary>
    /// A null skill leaves the tooltip as it is. Trailing carriage returns and newlines are trimmed
    /// so the text does not end in an empty line; for example "Deals damage\r\n" becomes "Deals
    /// damage". The fitter and group calls then force the tooltip to resize to the new text
    /// immediately rather than on the next layout pass.
    /// </summary>
    private void PetSkillMonseDownHandle(Skill skill)
    {
        if (skill == null)
        {
            return;
        }
        petSkillTipBox.SetActive(true);
        petSkillTipImage.SetSkill(skill);
        petSkillTipName.text = skill.name + " Lv." + skill.level;

        string str = skill.valueTips;
        str = str.TrimEnd(new char[] { '\r', '\n' });
        petSkillTipText.text = str;
        contentSizeFitter1.SetLayoutVertical();
        contentSizeFitter2.SetLayoutVertical();
        group.SetLayoutVertical();
        group.CalculateLayoutInputVertical();
        petSkillSizeFitter.SetLayoutVertical();
        contentSizeFitter3.SetLayoutHorizontal();
        contentSizeFitter3.SetLayoutVertical();
    }
    /// <summary>
    /// Any left mouse release hides the tooltip, so it stays open only while the press that opened
    /// it is held. The group and the tooltip fitter are laid out again every frame.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            petSkillTipBox.SetActive(false);
        }
        group.SetLayoutVertical();
        group.CalculateLayoutInputVertical();
        petSkillSizeFitter.SetLayoutVertical();
    }

    /// <summary>
    /// Clearing the pet makes the next click on the same pet run SetPet again after the panel
    /// reopens; its details (and lock buttons) are hidden with it, so none stays shown without a pet.
    /// </summary>
    private void OnDisable()
    {
        SetPet(null);
    }

    /// <summary>
    /// Reactivates every pet image in the inherited list each time the panel is enabled.
    /// </summary>
    private void OnEnable()
    {
        foreach (PetShowImage image in petList)
        {
            image.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// currentPetImage is set before the same-pet check, so UpdateLock always refreshes the most
    /// recently clicked image. Clicking the pet already shown returns without rebuilding; otherwise
    /// all selections are cleared and only the clicked image is marked.
    /// </summary>
    public void ClickPetImage(PetShowImage p)
    {
        currentPetImage = p;
        if (p.pet == currentPet)
        {
            return;
        }

        foreach (PetShowImage image in petList)
        {
            image.select = false;
        }

        p.select = true;
        SetPet(p.pet);

    }

    /// <summary>
    /// A null pet, or a pet whose model is not a PetModel, ends in SetPetModel(null) and hides the
    /// details.
    /// </summary>
    public void SetPet(Pet pet)
    {
        currentPet = pet;

        if (pet == null)
        {
            SetPetModel(null);
            return;
        }
        SetPetModel(pet.model as PetModel);
    }

    /// <summary>
    /// Stores the model UpdatePet reads. When called directly, currentPet keeps whatever SetPet
    /// stored last, and that decides where UpdatePet takes the skills from.
    /// </summary>
    public void SetPetModel(PetModel model)
    {
        this.model = model;

        if (model != null)
        {
            UpdatePet();
            UpdateLock();
            petBox.gameObject.SetActive(true);
            animeImage.gameObject.SetActive(true);
        }
        else
        {
            petBox.gameObject.SetActive(false);
            animeImage.gameObject.SetActive(false);
        }
    }

    public Button lockBtn;
    public Button unlockBtn;
    /// <summary>
    /// A locked pet shows lockBtn and an unlocked one shows unlockBtn; with no current pet, both
    /// keep their last state. The clicked image's own lock marker is refreshed whenever one is set.
    /// </summary>
    private void UpdateLock()
    {
        if (currentPet)
        {
            if (currentPet.isLock)
            {
                lockBtn.gameObject.SetActive(true);
                unlockBtn.gameObject.SetActive(false);
            }else
            {
                lockBtn.gameObject.SetActive(false);
                unlockBtn.gameObject.SetActive(true);
            }
        }

        if (currentPetImage)
        {
            currentPetImage.UpdatePetLock();
        }
    }

    /// <summary>
    /// Counts the images whose pet has isFight set; each image in petList must hold a pet.
    /// </summary>
    private int GetBattlePetCount()
    {
        int result = 0;
        foreach (PetShowImage image in petList)
        {
            if (image.pet.isFight)
            {
                result++;
            }
        }
        return result;
    }

    public Object petSkillImageObject;
    public GameObject petSkillBox;
    /// <summary>
    /// Returns at once without a model. Attack and max HP are big values formatted with Counting.
    /// Attack speed shows "0" when zero and otherwise two decimals, so 1.5 becomes "1.50". The
    /// sprite loads from a path built on resourcesId and runs at half the model's animation speed.
    /// </summary>
    public void UpdatePet()
    {
        if (model == null)
        {
            return;
        }
        petNameText.text = model.name;
        levelText.text = model.level.ToString();
        jzImage.gameObject.SetActive(model.isMeleeAttack);
        ycImage.gameObject.SetActive(!model.isMeleeAttack);

        animeImage.ResetImage();
        animeImage.runAnime.url = "Stage/Role/Pet/" + model.resourcesId;
        animeImage.runAnime.animeSpeed = model.animeData.speed * 0.5f;
        animeImage.Run(AnimeRunType.DOWN);

        attackText.text = model.property.attack.bigValue.Counting();
        speedText.text = model.property.attackSpeed.value == 0 ? "0" : model.property.attackSpeed.value.ToString("f2");
        defenseText.text = model.property.defense.value.ToString();
        hpText.text = model.property.maxHP.bigValue.Counting();

        StarUtils.CreateStar(starBox.gameObject, model.grade);
        battleTypeText.text = model.isMeleeAttack ? "近战" : "远程";

        string str = "";
        str += "攻击:  " + S(model.property.attack.bigValue.Counting()) + "\n";

        // Zero attack speed writes only a cannot-attack line with no interval. Melee pets get
        // their attack type and interval, and ranged pets also get the ball bounce count.
        if (model.property.attackSpeed.value == 0)
        {
            str += "无法攻击\n";
        }
        else if (model.isMeleeAttack)
        {
            str += "近战攻击\n";
            str += "攻击间隔:  " + S(model.property.attackSpeed.value.ToString("f2")) + "\n";
        }
        else
        {
            str += "扔球攻击\n";
            str += "攻击间隔:  " + S(model.property.attackSpeed.value.ToString("f2")) + "\n";
            str += "弹射次数:  " + S(model.property.ballLife.value) + "\n";
        }

        str += "暴击率:  " + S(model.property.criticalChance.value.P(100)) + "\n";
        str += "暴击伤害:  " + S(model.property.criticalDamage.value.P(100)) + "\n";
        str += "物理伤害:  " + S(model.property.physicalAttack.value.P(100)) + "\n";
        str += "火焰伤害:  " + S(model.property.fireAttack.value.P(100)) + "\n";
        str += "冰霜伤害:  " + S(model.property.iceAttack.value.P(100)) + "\n";
        str += "闪电伤害:  " + S(model.property.thunderAttack.value.P(100)) + "\n";

        str += "额外获得治疗:  " + S(model.property.beCure.value.P(100)) + "\n";
        str += "可接敌数:  " + S(model.property.beAttackedCount.value) + "\n";

        petPropertyText.text = str;

        str = "";
        str += "生命值:  " + S(model.property.maxHP.bigValue.Counting()) + "\n";
        str += "生命恢复:  " + S(model.property.cureHP.value) + "\n";
        // Requires the property to be a PetProperty; otherwise the as-cast yields null before
        // reviveTime is read.
        str += "重生时间:  " + S((model.property as PetProperty).reviveTime.value) + "\n";
        str += "防御力:  " + S(model.property.defense.value) + "\n";
        str += "闪避:  " + S(model.property.dodge.value.P(100)) + "\n";
        str += "格挡率:  " + S(model.property.blockRate.value.P(100)) + "\n";
        str += "格挡值:  " + S((model.property.blockValue.value).P(100)) + "\n";
        str += "物理抗性:  " + S(model.property.physicalResistance.value.P(100)) + "\n";
        str += "火焰抗性:  " + S(model.property.fireResistance.value.P(100)) + "\n";
        str += "冰霜抗性:  " + S(model.property.iceResistance.value.P(100)) + "\n";
        str += "闪电抗性:  " + S(model.property.thunderResistance.value.P(100)) + "\n";

        petPropertyText2.text = str;
        // Clears the previous icons before the new row is instantiated below.
        petSkillBox.RemoveAll();

        // With a current pet, the icons show that pet's own skills from its skill controller.
        // Without one, each skill id on the model becomes a new skill at level 1. Pressing any
        // icon opens the tooltip for the skill it reports.
        if (currentPet != null)
        {
            for (int i = 0; i < currentPet.skillController.skillList.Count; i++)
            {
                PetSkillImage image = (Instantiate(petSkillImageObject, petSkillBox.transform) as GameObject).GetComponent<PetSkillImage>();
                image.SetSkill(currentPet.skillController.skillList[i]);
                image.onMouseDown.AddListener((value) =>
                {
                    PetSkillMonseDownHandle(value);
                });
            }
        }else
        {
            for (int i = 0; i < model.skillList.Count; i++)
            {
                PetSkillImage image = (Instantiate(petSkillImageObject, petSkillBox.transform) as GameObject).GetComponent<PetSkillImage>();
                image.SetSkill(SkillManager.CreateSkill(model.skillList[i], 1));
                image.onMouseDown.AddListener((value) =>
                {
                    PetSkillMonseDownHandle(value);
                });
            }
        }

    }


    private string SP(float v)
    {
        return string.Format("<color=#ffffff>{0}%</color>", v * 100);
    }

    /// <summary>
    /// Wraps a value in a white rich-text color tag, while the label text around it keeps the
    /// component's own color.
    /// </summary>
    private string S(object v)
    {
        return string.Format("<color=#ffffff>{0}</color>", v);
    }

    public class PetPropertyBoxEvent : UnityEvent<Pet>
    {

    }
}
