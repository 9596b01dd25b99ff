using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// A scrolling list of skill icons (one handbook tab); a click on an icon is passed on.
/// </summary>
public class SkillListBox : MonoBehaviour
{
    public class SkillListBoxEvent : UnityEvent<SkillSelectImage>
    {
    }

    public SkillListBoxEvent onClick { get; set; } = new SkillListBoxEvent();

    /// <summary>
    /// Parent of the icons.
    /// </summary>
    public Transform content;

    public void Clear()
    {
        content.RemoveAll();
    }

    public SkillSelectImage AddSkill(Skill skill)
    {
        SkillSelectImage ssi = (Instantiate(Resources.Load("UI/Image/SkillSelectImage"), content) as GameObject).GetComponent<SkillSelectImage>();
        ssi.SetSkill(skill);
        ssi.onMouseClick.AddListener(value => onClick.Invoke(value as SkillSelectImage));
        return ssi;
    }
}
