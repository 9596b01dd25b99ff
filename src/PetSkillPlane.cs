/*
 * Pages the player's pet skills through a fixed set of nine reusable boxes. Init runs once: it
 * creates the boxes and wires their tip buttons and the page arrows. Each enable reloads the list,
 * sorts it by cumulative exp with the highest first, and returns to page one. A box's button opens
 * the tip panel for the skill that box currently shows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;
public class PetSkillPlane : MonoBehaviour
{
    public Transform box;
    public SkillTipPlane skillTipPlane;
    public List<PetSkillDataBox> skillDataUIList = new List<PetSkillDataBox>();

    private bool isInit;
    public Button leftBtn;
    public Button rightBtn;

    public Object petSkillDataObject;

    public Text pageText;
    int showCount = 9;
    public Toggle allToggle;
    public Toggle s1Toggle;
    public Toggle s2Toggle;
    public Toggle s3Toggle;
    public Toggle s4Toggle;
    public Toggle s5Toggle;
    int page = 1;
    /// <summary>
    /// Rounds the count divided by nine upward: 20 skills give 20 / 9 + 1 = 3 pages, 18 give
    /// exactly 2, and an empty list gives 0.
    /// </summary>
    int pageMax
    {
        get
        {
            if (currentList.Count % showCount != 0)
            {
                return currentList.Count / showCount + 1;
            }else
            {
                return currentList.Count / showCount;
            }
        }
    }
    List<Skill> currentList = new List<Skill>();
    public void Init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        allToggle.isOn = true;
        // The closure captures this iteration's psdb and reads its skill at click time, so the tip
        // follows page changes.
        for (int i = 0; i < showCount; i++)
        {
            PetSkillDataBox psdb = (Instantiate(petSkillDataObject, box.transform) as GameObject).GetComponent<PetSkillDataBox>();
            skillDataUIList.Add(psdb);
            psdb.skillBtn.onClick.AddListener(() =>
            {
                skillTipPlane.SetSkill(psdb.skillImage.skill);
                skillTipPlane.gameObject.SetActive(true);
            });
        }

        leftBtn.onClick.AddListener(() =>
        {
            // Going below page 1 clamps back to 1 without redrawing; the page label is refreshed
            // either way.
            page--;
            if (page < 1)
            {
                page = 1;
            }else
            {
                ShowPage(page);
            }
            pageText.text = page + " / " + pageMax;
        });

        rightBtn.onClick.AddListener(() =>
        {
            page++;
            if (page > pageMax)
            {
                page = pageMax;
            }else
            {
                ShowPage(page);
            }
            pageText.text = page + " / " + pageMax;
        });
        ShowPage(page);
    }

    public void UpdateType()
    {
        if (allToggle.isOn)
        {
            currentList = PlayerManager.Instance.petSkillList;
        }
        if (s1Toggle.isOn)
        {
            currentList = PlayerManager.Instance.petSkillList;
        }
        if (s2Toggle.isOn)
        {
            currentList = PlayerManager.Instance.petSkillList;
        }
        if (s3Toggle.isOn)
        {
            currentList = PlayerManager.Instance.petSkillList;
        }
        if (s4Toggle.isOn)
        {
            currentList = PlayerManager.Instance.petSkillList;
        }
        if (s5Toggle.isOn)
        {
            currentList = PlayerManager.Instance.petSkillList;
        }
        // The ascending sort followed by Reverse leaves the highest cumulative exp first.
        currentList.Sort((p, p1) =>
        {
            return p.cumulationExp.CompareTo(p1.cumulationExp);
        });
        currentList.Reverse();
        page = 1;
        ShowPage(page);
    }

    private void OnEnable()
    {
        UpdateData();
    }

    /// <summary>
    /// Hides every box, then fills and shows only as many as the page holds; the box list must be
    /// at least that long, and Init makes nine boxes.
    /// </summary>
    public void ShowPage(int value)
    {
        List<Skill> list = GetForPage(value);

        for (int i = 0; i < skillDataUIList.Count; i++)
        {
            skillDataUIList[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < list.Count; i++)
        {
            skillDataUIList[i].SetSkill(list[i]);
            skillDataUIList[i].gameObject.SetActive(true);
        }

        pageText.text = page + " / " + pageMax;
    }

    /// <summary>
    /// The last page holds the remainder. With 20 skills, page 3 gives 9 * 3 = 27 &gt; 20, so it
    /// takes 20 % 9 = 2 skills at indexes 18 and 19. Full pages take nine, including page 2 of 18.
    /// </summary>
    List<Skill> GetForPage(int value)
    {
        List<Skill> list = new List<Skill>();
     
        int count = showCount * (value) > currentList.Count ? currentList.Count % showCount : showCount;
        for (int i = 0; i < count; i++)
        {
            list.Add(currentList[showCount * (value-1) + i]);
        }
        return list;
    }

    public void UpdateData()
    {
        currentList = PlayerManager.Instance.petSkillList;
        UpdateType();

    }
}
