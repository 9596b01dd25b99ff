/*
 * Offers skills through a SelectTreasurePlane and reports the clicked one's id through onSelect.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class SelectSkillPanel : BasePanel
{
    public class SelectSkillPanelEvent : UnityEvent<string> { }

    public SelectSkillPanelEvent onSelect { get; set; } = new SelectSkillPanelEvent();

    public SelectTreasurePlane selectTreasurePlane;

    private void Start()
    {
        selectTreasurePlane.onClick.AddListener(v => {

            onSelect.Invoke(v.id);
        });
    }

    /// <summary>
    /// Only the ids are passed on, in list order; an empty list passes an empty id list.
    /// </summary>
    public void SetSkills(List<SkillSaveData> list)
    {
        List<string> l = new List<string>();
        foreach (var li in list)
        {
            l.Add(li.id);
        }
        selectTreasurePlane.SetId(l);
    }
}
