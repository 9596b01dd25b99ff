/*
 * Lets the player pick which skills to keep, up to inheritSkillAmount, where only unlocked skills
 * may be chosen. Enabling the panel refreshes the boxes, clears both highlight and selection,
 * recomputes each slot's lock flag and preselects a default set. Clicking a slot shows its card
 * and toggles whether it is kept. The exit button raises onInherit with the kept skills, passive
 * ones first and then active ones.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class InheritSkillPanel : BasePanel
{
    public SkillSpoilsBox skillSpoilsBox;
    public Text selectText;
    public Text expText;
    public Button exitBtn;

    public SkillCard skillCard;
    /// <summary>
    /// The slot last clicked, whose card is shown; it is null when an empty slot was clicked or
    /// none yet.
    /// </summary>
    private SkillSelectImage currentSbi;

    void Start()
    {
        skillSpoilsBox.UpdateSkill();
        skillSpoilsBox.onClick.AddListener(delegate(SkillSelectImage sbi)
        {
            if (sbi.skill == null)
            {
                SetSkill(null);
            }
            else
            {
                // select is only the single-slot highlight, cleared here before it moves to the
                // new slot. Selection is the separate keep flag that is counted against the quota.
                skillSpoilsBox.ClearSelect();
                SetSkill(sbi);
                // Selecting a locked skill, or a new one once the limit is reached, is refused, but
                // deselecting is always allowed.
                if (!currentSbi.Selection)
                {
                    if (currentSbi.isLock || skillSpoilsBox.GetSelectionCount >=
                        PlayerManager.Instance.player.property.inheritSkillAmount.value)
                    {
                        return;
                    }
                }

                // The toggle runs after the quota check, so deselecting a kept skill is never
                // blocked. The count text is updated only when a toggle actually happens.
                currentSbi.Selection = !currentSbi.Selection;
                selectText.text =
                    $"{skillSpoilsBox.GetSelectionCount} / {PlayerManager.Instance.player.property.inheritSkillAmount.value}";
            }
        });
        // Starts with an empty card until a slot is clicked.
        SetSkill(null);
        exitBtn.onClick.AddListener(delegate
        {
            ClosePanel();
            List<Skill> list = new List<Skill>();
            foreach (var v in skillSpoilsBox.passiveSkillList)
            {
                if (v.Selection)
                {
                    list.Add(v.skill);
                }
            }

            foreach (var v in skillSpoilsBox.activeSkillList)
            {
                if (v.Selection)
                {
                    list.Add(v.skill);
                }
            }

            onInherit.Invoke(list);
        });
        selectText.text =
            $"{skillSpoilsBox.GetSelectionCount} / {PlayerManager.Instance.player.property.inheritSkillAmount.value}";
    }

    void OnEnable()
    {
        skillSpoilsBox.UpdateSkill();
        skillSpoilsBox.ClearSelect();
        skillSpoilsBox.ClearSelection();
        SetSkill(null);
        foreach (var v in skillSpoilsBox.passiveSkillList)
        {
            if (v != null && v.skill != null)
            {
                // Lock flags are recomputed on every enable, so a skill unlocked since the last
                // visit becomes selectable.
                v.isLock = !PlayerManager.Instance.HasUnlockSkill(v.skill.id);
            }
        }

        foreach (var v in skillSpoilsBox.activeSkillList)
        {
            if (v != null && v.skill != null)
            {
                v.isLock = !PlayerManager.Instance.HasUnlockSkill(v.skill.id);
            }
        }

        AutoInherit();
        expText.text =
            $"你可以保留{PlayerManager.Instance.player.property.inheritSkillAmount.value}个已解锁的技能";
        selectText.text =
            $"{skillSpoilsBox.GetSelectionCount} / {PlayerManager.Instance.player.property.inheritSkillAmount.value}";
    }

    /// <summary>
    /// Fills the quota with passive skills first, then active ones; empty slots and locked skills
    /// don't count and are not picked.
    /// </summary>
    void AutoInherit()
    {
        int count = (int) PlayerManager.Instance.player.property.inheritSkillAmount.value;
        int selection = 0;
        foreach (var v in skillSpoilsBox.passiveSkillList)
        {
            if (v.skill == null || v.isLock)
            {
                continue;
            }

            // The quota check comes after the skip, so with a quota of 3 and two unlocked
            // passives, both passives and then the first unlocked active are picked. A quota of 0
            // picks nothing.
            if (selection >= count)
            {
                return;
            }

            v.Selection = true;
            selection++;
        }

        foreach (var v in skillSpoilsBox.activeSkillList)
        {
            if (v.skill == null || v.isLock)
            {
                continue;
            }

            if (selection >= count)
            {
                return;
            }

            v.Selection = true;
            selection++;
        }
    }

    /// <summary>
    /// Highlights the slot and shows its skill on the card, with name, level and expRate to two
    /// decimals, followed by a red or white tag for its unlock state. A null slot clears the card.
    /// A slot without a skill keeps the card's previous content.
    /// </summary>
    void SetSkill(SkillSelectImage sbi)
    {
        currentSbi = sbi;
        if (sbi != null)
        {
            sbi.select = true;
            if (sbi.skill != null)
            {
                skillCard.SetSkill(sbi.skill, false);
                skillCard.cardNameText.text =
                    $"{sbi.skill.name} Lv.{sbi.skill.level}  Exp {sbi.skill.expRate.ToString("f2")}\n";
                if (!PlayerManager.Instance.HasUnlockSkill(sbi.skill.id))
                {
                    skillCard.cardNameText.text += "<color=#ff0000>(未解锁)</color>";
                }
                else
                {
                    skillCard.cardNameText.text += "<color=#ffffff>(已解锁)</color>";
                }
            }
        }
        else
        {
            skillCard.SetSkill(null, false);
        }
    }

    public InheritSkillPanelEvent onInherit { get; set; } = new InheritSkillPanelEvent();

    public class InheritSkillPanelEvent : UnityEvent<List<Skill>>
    {
    }
}
