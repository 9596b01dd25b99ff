/*
 * Shows one pet in a list with its head sprite, stars, level, fight and lock overlays, highlight
 * and selection marker. Setting pet drives the rest: it updates the fight overlay and then sets
 * petModel, which rebuilds the head, stars and level. petModel can also be set on its own, which
 * leaves pet null.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
/// <summary>
/// 宠物展示图片
/// </summary>
public class PetShowImage : PetImage
{
    public Image bgImage;

    public GameObject starBox;

    public Image selectImage;

    public GameObject highlight;

    public Text levelText;

    private bool m_IsHighlight;

    /// <summary>
    /// 是否高光
    /// </summary>
    /// <returns></returns>
    public bool isHighlight
    {
        get
        {
            return m_IsHighlight;
        }
        set
        {
            m_IsHighlight = value;
            highlight.gameObject.SetActive(value);
        }
    }

    private Color m_highlightColor;

    /// <summary>
    /// 高光颜色
    /// </summary>
    /// <returns></returns>
    public Color highlightColor
    {
        get
        {
            return m_highlightColor;
        }
        set
        {
            m_highlightColor = value;
            this.highlight.gameObject.GetComponent<Image>().color = value;
        }
    }

    /// <summary>
    /// 未解锁图片
    /// </summary>
    public Image lockImage;

    /// <summary>
    /// 宠物锁住图片
    /// </summary>
    public GameObject petLockImage;


    /// <summary>
    /// 战斗图片
    /// </summary>
    public GameObject battleImage;

    private bool m_IsLock;

    /// <summary>
    /// isLock is set from outside and drives lockImage. It is separate from petLockImage, which
    /// follows pet.isLock.
    /// </summary>
    public bool isLock
    {
        get
        {
            return m_IsLock;
        }
        set
        {
            m_IsLock = value;
            lockImage.gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// 宠物数据
    /// </summary>
    public override PetModel petModel
    {
        set
        {
            // Reads of petModel fall through to PetImage's getter, because only the setter is
            // overridden. Old star children are destroyed before new ones are created, and the
            // head sprite is looked up by resourcesId.
            base.petModel = value;
            image.gameObject.SetActive(value != null);
            foreach (Transform transform in this.starBox.transform)
            {
                GameObject.Destroy(transform.gameObject);
            }
            if (value != null)
            {
                this.UpdateLevel();
                //头图
                this.image.sprite = PetManager.GetPetHead(value.resourcesId);
                //创建星级
                if (this.starBox != null)
                {
                    StarUtils.CreateStar(this.starBox.gameObject, petModel.grade);
                }
            }
            else
            {
                this.image.sprite = null;
            }
            UpdatePetLock();
        }
    }

    /// <summary>
    /// 玩家宠物情况
    /// </summary>
    public override Pet pet
    {
        set
        {
            //--调用父级set方法
            base.pet = value;
            if (value != null)
            {
                // The fight overlay is updated before petModel is set. The model comes from
                // value.model through an as cast, so a model of another type takes the null path.
                UpdateFight();
                this.petModel = value.model as PetModel;
            }
            else
            {
                this.petModel = null;
                this.battleImage.SetActive(false);
                this.levelText.text = "";
            }
            UpdatePetLock();
        }
    }

    /// <summary>
    /// 更新战斗层级
    /// </summary>
    public void UpdateFight()
    {
        // Requires pet to be set, because pet.isFight is read directly.
        this.battleImage.SetActive(this.pet.isFight);
    }

    /// <summary>
    /// 更新已拥有显示
    /// </summary>
    public void UpdatePetLock()
    {
        if (this.pet == null)
        {
            this.petLockImage.SetActive(false);
            return;
        }
        this.petLockImage.SetActive(this.pet.isLock);
    }

    /// <summary>
    /// 更新等级显示
    /// </summary>
    public void UpdateLevel()
    {
        // Returns early when pet is absent and leaves the previous level text in place.
        if (!this.pet)
        {
            return;
        }
        this.levelText.text = this.pet.level.ToString();
    }

    private bool m_Select;

    /// <summary>
    /// 是否选中
    /// </summary>
    /// <returns></returns>
    public bool select
    {
        get
        {
            return m_Select;
        }
        set
        {
            m_Select = value;
            // selectImage is optional, and the flag is stored even when the image is missing.
            if (this.selectImage != null)
                this.selectImage.gameObject.SetActive(m_Select);
        }
    }
}
