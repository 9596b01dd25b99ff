/*
 * Pet detail popup used in three modes: store (buy only), bag (level up, fight toggle, decompose)
 * and book (view only). Each Open method chooses which buttons show, then fills the panel from
 * either a PetModel or an owned Pet. The buttons raise events carrying the current pet or the
 * model id, and the listeners do the actual buying, levelling and decomposing.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PetTipsPanel : BasePanel
{
    public PetShowImage petImage;
    public Text nameText;
    public Text levelText;
    public Text propertyText;
    public Text property1Text;
    public Text goldText;
    public Text fightText;
    public Button upLevelBtn;
    public Button exitBtn;
    public Button decomposeBtn;
    public Button fightBtn;
    public Button buyBtn;
    public PetSkillBox[] skillboxs;

    /// <summary>
    /// Set only by OpenBag. In store and book mode it keeps the previous pet, and the buttons that
    /// read it are hidden in those modes.
    /// </summary>
    private Pet m_Pet;
    private PetModel m_PetModel;

    public PetTipsEvent onFight { get; set; } = new PetTipsEvent();
    public PetTipsEvent onDecompose { get; set; } = new PetTipsEvent();
    public PetTipsEvent onLevelUp { get; set; } = new PetTipsEvent();
    public PetStoreTipsEvent onBuy { get; set; } = new PetStoreTipsEvent();

    private void Start()
    {
        exitBtn.onClick.AddListener(() =>
        {
            ClosePanel();
        });

        decomposeBtn.onClick.AddListener(() =>
        {
            onDecompose.Invoke(m_Pet);
        });

        // The label is refreshed right after the event, so it shows a new isFight value only if a
        // listener changed it during Invoke.
        fightBtn.onClick.AddListener(() =>
        {
            onFight.Invoke(m_Pet);
            fightText.text = m_Pet.isFight ? "休息" : "出战";
        });

        upLevelBtn.onClick.AddListener(() =>
        {
            onLevelUp.Invoke(m_Pet);
        });
        buyBtn.onClick.AddListener(() =>
        {
            // Buying asks for confirmation first; onBuy receives the model id, not a pet.
            Alert.Show("是否购买", (obj) =>
            {
                onBuy.Invoke(m_PetModel.id);
            });
        });
    }

    public void OpenStore(PetModel model)
    {
        buyBtn.gameObject.SetActive(true);
        upLevelBtn.gameObject.SetActive(false);
        fightBtn.gameObject.SetActive(false);
        decomposeBtn.gameObject.SetActive(false);

        SetPetModel(model);
    }

    public void OpenBag(Pet pet)
    {
        buyBtn.gameObject.SetActive(false);
        upLevelBtn.gameObject.SetActive(true);
        fightBtn.gameObject.SetActive(true);
        decomposeBtn.gameObject.SetActive(true);

        SetPet(pet);
    }

    public void OpenBook(PetModel model)
    {
        buyBtn.gameObject.SetActive(false);
        upLevelBtn.gameObject.SetActive(false);
        fightBtn.gameObject.SetActive(false);
        decomposeBtn.gameObject.SetActive(false);

        SetPetModel(model);
    }

    private void SetPetModel(PetModel model)
    {
        m_PetModel = model;
        OpenPanel();
        petImage.petModel = model;
        nameText.text = model.name;

        UpdateProperty();

        // Boxes past the last skill are hidden, and skills beyond the number of boxes are not
        // shown.
        for (int i = 0; i < skillboxs.Length; i++)
        {
            if (i > model.skillList.Count - 1)
            {
                skillboxs[i].gameObject.SetActive(false);
            }
            else
            {
                skillboxs[i].gameObject.SetActive(true);
                skillboxs[i].SetSkill(SkillManager.CreateSkill(model.skillList[i]));
            }
        }
    }

    private void SetPet(Pet pet)
    {
        OpenPanel();
        m_Pet = pet;
        // The model is taken from the pet so that UpdateProperty reads the same fields in every
        // mode.
        m_PetModel = (pet.model as PetModel);
        petImage.pet = pet;
        nameText.text = pet.name;

        UpdateProperty();

        // The count is fixed at four here, so skillboxs needs at least four entries.
        for (int i = 0; i < 4; i++)
        {
            if (i > (pet.model as PetModel).skillList.Count - 1)
            {
                skillboxs[i].gameObject.SetActive(false);
            }
            else
            {
                skillboxs[i].gameObject.SetActive(true);
                skillboxs[i].SetSkill(SkillManager.CreateSkill((pet.model as PetModel).skillList[i]));
            }
        }
        fightText.text = pet.isFight ? "休息" : "出战";
    }

    public void UpdateProperty()
    {
        string str = "";
        str += "攻击:  " + S(m_PetModel.property.attack.bigValue.Counting()) + "\n";
        // Fire rate and bounce count are listed only for pets that can shoot.
        if (m_PetModel.canShoot == true)
        {
            str += "攻击速度:  " + S(m_PetModel.property.attackSpeed.value.ToString("f2")) + "\n" + "弹射次数:  " + S(m_PetModel.property.ballLife.value) + "\n";
        }
        propertyText.text = str;

        str = "";
        str += "暴击率:  " + S((m_PetModel.property.criticalChance.value).P(100)) + "\n";
        str += "暴击伤害:  " + S((m_PetModel.property.criticalDamage.value).P(100)) + "\n";

        property1Text.text = str;


        levelText.text = "等级:  " + S((m_PetModel.level).ToString());

        // The gold label shows the experience needed at the current level, formatted with
        // Counting.
        goldText.text = (m_PetModel.GetNeedExp(m_PetModel.level)).Counting();
    }

    private string SP(float v)
    {
        return string.Format("<color=#4D2626>{0}%</color>", (v * 100f));
    }

    /// <summary>
    /// Wraps a value in the panel's colour tag for rich-text labels.
    /// </summary>
    private string S(object v)
    {
        return string.Format("<color=#4D2626>{0}</color>", v);
    }

    //UI交互事件
    public class PetTipsEvent : UnityEvent<Pet>
    {

    }
    public class PetStoreTipsEvent : UnityEvent<string>
    {

    }
}
