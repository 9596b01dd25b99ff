/*
 * Manages a scrolling list of PetShowImage entries under content, with selection rules and display
 * filters. Entries come from AddPet, SetPet or UpdatePet, or from the PlayerManager events wired
 * by SynchroPlayer. Every addition goes through AddPetShowImage, which registers the click handler
 * and rebuilds petShowList. A click selects or deselects according to canSelectCount and
 * canSelectLock and then raises onClick. showStar and showFight filter which entries stay active.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Linq;

/// <summary>
/// 宠物列表
/// </summary>
public class PetListBox : MonoBehaviour
{
    /// <summary>
    /// 点击事件
    /// </summary>
    public class PetPlaneEvent : UnityEvent<PetShowImage>
    {

    }

    public PetPlaneEvent onClick { get; set; } = new PetPlaneEvent();

    /// <summary>
    /// 宠物列表
    /// </summary>
    /// <returns></returns>
    public List<PetShowImage> petList { get; private set; } = new List<PetShowImage>();

    /// <summary>
    /// 当前显示宠物列表
    /// </summary>
    public List<PetShowImage> petShowList { get; private set; } = new List<PetShowImage>();

    /// <summary>
    /// 父物体
    /// </summary>
    public Transform content;

    public ScrollRect scrollRect;

    /// <summary>
    /// 清空所有
    /// </summary>
    public void Clear()
    {
        // Empties content through RemoveAll and replaces both lists, so earlier entries are no
        // longer tracked.
        content.RemoveAll();
        //清除列表
        petList = new List<PetShowImage>();
        petShowList = new List<PetShowImage>();
    }

    /// <summary>
    /// canSelectCount 0 disables selection, 1 makes each click replace the selection, and larger
    /// values allow toggling up to that many. When canSelectLock is false, clicks on pets whose
    /// isLock is set are ignored.
    /// </summary>
    public int canSelectCount = 1;
    public bool canSelectLock = true;

    /// <summary>
    /// 设置垂直可以拖动
    /// </summary>
    public bool SetVertical
    {
        set
        {
            scrollRect.vertical = value;
        }
    }

    /// <summary>
    /// 选中宠物
    /// </summary>
    public List<PetShowImage> petSelectList
    {
        get
        {
            // A new list is built on every read, so selectCount walks the whole list each time.
            List<PetShowImage> select = new List<PetShowImage>();
            foreach (var pet in this.petList)
            {
                if (pet.select)
                {
                    select.Add(pet);
                }
            }
            return select;
        }
    }

    /// <summary>
    /// 返回选中数量
    /// </summary>
    /// <returns></returns>
    public int selectCount
    {
        get
        {
            return this.petSelectList.Count;
        }
    }


    /// <summary>
    /// 同步数据
    /// </summary>
    public void SynchroPlayer()
    {
        //--添加宠物
        Singleton<PlayerManager>.Instance.onAddPet.AddListener(value =>
        {
            // Each call to SynchroPlayer adds another set of listeners, so a second call makes
            // each add event create duplicate entries.
            foreach (var p in value)
            {
                this.AddPet(p);
            }
        });
        //--移除宠物
        Singleton<PlayerManager>.Instance.onRemovePet.AddListener(value =>
        {
            foreach (var p in value)
            {
                this.RemovePet(p);
            }
        });
        //-上阵
        Singleton<PlayerManager>.Instance.onPetFight.AddListener(p =>
        {
            // Fight and pet-lock events only refresh overlays on existing entries and never add or
            // remove them.
            this.UpdatePetImage();
        });
        Singleton<PlayerManager>.Instance.onPetLock.AddListener(p =>
        {
            this.UpdatePetImage();
        });
        UpdatePet();
    }

    /// <summary>
    /// 更新宠物图片
    /// </summary>
    public void UpdatePetImage()
    {
        foreach (var petImage in this.petList)
        {
            petImage.UpdateFight();
            petImage.UpdatePetLock();
        }
    }

    /// <summary>
    /// 创建宠物<摧毁之前的宠物>
    /// </summary>
    public void UpdatePet()
    {
        // Acts only on an empty list, so it builds entries from PlayerManager's pets once. Later
        // changes arrive through events.
        if (this.petList.Count > 0)
        {
            return;
        }
        this.content.RemoveAll();
        //遍历宠物
        foreach (var p in Singleton<PlayerManager>.Instance.petList)
        {
            this.AddPet(p);
        }
    }

    /// <summary>
    /// 比较等级
    /// </summary>
    public void CompareGrade()
    {
        // Sorting ascending and then reversing gives descending grade, so grades 1, 3, 2 become 3,
        // 2, 1. Re-parenting with worldPositionStays true then runs in that order.
        this.petList.Sort((p, p1) =>
        {
            return p.petModel.grade.CompareTo(p1.petModel.grade);
        });
        this.petList.Reverse();
        foreach (var petImage in this.petList)
        {
            petImage.transform.SetParent(content, true);
        }
    }

    /// <summary>
    /// 清除选择
    /// </summary>
    public void ClearSelect()
    {
        // Clears select on every entry, which also hides each selection marker. onClick is not
        // raised.
        foreach (var pet in this.petList)
        {
            pet.select = false;
        }
    }

    /// <summary>
    /// 是否显示上阵宠物
    /// </summary>
    private bool m_showFight = true;
    public bool showFight
    {
        get
        {
            return m_showFight;
        }
        set
        {
            this.m_showFight = value;
            // Setting showFight or showStar rebuilds visibility at once, while showLock only
            // stores its value.
            this.UpdateShow();
        }
    }

    /// <summary>
    /// 显示星级
    /// </summary>
    private int m_showStar = 0;
    public int showStar
    {
        get
        {
            return m_showStar;
        }
        set
        {
            this.m_showStar = value;
            UpdateShow();
        }
    }

    /// <summary>
    /// 显示锁定
    /// </summary>
    private bool m_showLock = false;
    public bool showLock
    {
        get
        {
            return m_showLock;
        }
        set
        {
            this.m_showLock = value;
        }
    }



    /// <summary>
    /// 更新显示
    /// </summary>
    private void UpdateShow()
    {
        //清空
        this.petShowList = new List<PetShowImage>();
        //先开
        foreach (var petImage in this.petList)
        {
            // showStar 0 shows every grade. Otherwise only pets of that grade stay active, so
            // showStar 3 keeps only 3-star pets. A fighting pet is then hidden when showFight is
            // false.
            if (this.showStar == 0)
            {
                petImage.gameObject.SetActive(true);
            }
            else
            {
                petImage.gameObject.SetActive(petImage.pet.grade == this.showStar);
            }
            if (petImage.gameObject.activeSelf && !this.showFight && petImage.pet.isFight)
            {
                petImage.gameObject.SetActive(false);
            }
            //添加显示数组
            if (petImage.gameObject.activeSelf)
            {
                this.petShowList.Add(petImage);
            }
        }
        foreach (var petImage in this.petShowList)
        {
            // Lock marks are refreshed from PlayerManager's unlock record, and only for shown
            // entries.
            petImage.isLock = !Singleton<PlayerManager>.Instance.HasUnlockPet(petImage.petModel.id);
        }
    }

    public PetShowImage AddPet(PetModel petModel)
    {
        var petShowImage = PetManager.CreatePetImage(petModel);
        // worldPositionStays false keeps the prefab's local layout under content.
        petShowImage.transform.SetParent(content, false);
        AddPetShowImage(petShowImage);
        return petShowImage;
    }
    /// <summary>
    /// 创建宠物
    /// </summary>
    /// <param name="pet"></param>
    public PetShowImage AddPet(Pet pet)
    {
        var petImage = PetManager.CreatePetImage(pet);
        //-添加进父物体
        petImage.transform.SetParent(content, false);
        AddPetShowImage(petImage);
        return petImage;
    }

    private void AddPetShowImage(PetShowImage petImage)
    {
        //--添加进字典
        petList.Add(petImage);
        //--添加点击事件
        petImage.onMouseClick.AddListener(value =>
        {
            // The lock check and the zero-limit check come first. In single mode the click clears
            // the others and selects this pet, so clicking the selected pet again keeps it
            // selected and raises onClick again. In multi mode a selected pet is deselected and
            // reported. An unselected pet is selected only while fewer than canSelectCount are
            // chosen, so with a limit of 3 and 3 selected the click does nothing.
            var showPet = value as PetShowImage;
            if (!this.canSelectLock && showPet.pet.isLock)
            {
                return;
            }
            if (this.canSelectCount == 0)
            {
                return;
            }
            //当选择模式为1
            if (this.canSelectCount == 1)
            {
                //清除其他宠物
                this.ClearSelect();
            }
            else if (showPet.select)
            {
                //取消选择
                showPet.select = false;
                this.onClick.Invoke(showPet);
                return;
            }
            //当数量超过
            if (this.selectCount >= this.canSelectCount)
            {
                return;
            }
            showPet.select = true;
            this.onClick.Invoke(showPet);
        });
        // Visibility and petShowList are recomputed after every addition.
        UpdateShow();
    }

    /// <summary>
    /// 移除宠物
    /// </summary>
    /// <param name="pet"></param>
    private void RemovePet(Pet pet)
    {
        // Matches by reference and removes every matching entry. The i-- re-checks the index that
        // the next element has shifted into.
        for (int i = 0; i < petList.Count; i++)
        {
            var petImage = petList[i];
            if (petImage.pet == pet)
            {
                petList.RemoveAt(i);
                //销毁对象
                Destroy(petImage.gameObject);
                i--;
            }
        }
    }

    /// <summary>
    /// Adds without clearing, so existing entries remain.
    /// </summary>
    public void SetPet(List<Pet> pets)
    {
        foreach (var p in pets)
        {
            this.AddPet(p);
        }
    }
}
