/*
 * Shows a tabbed handbook of abilities, artifacts, eyes, cards, pets and factors, where each tab
 * is a Toggle paired with a list box. Turning a toggle on calls Show, which leaves only that box
 * active and switches the detail area between the skill card and the pet property box. Clicks in a
 * list go to the detail panel that matches the entry type. SetList fills every box from id arrays,
 * hides the toggles of empty categories and opens the first tab that is still available. The
 * showLock flag decides whether entries are marked locked while the boxes are filled.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class HandbookBox:MonoBehaviour
{
    public Toggle toggleAbility;
    public Toggle toggleArtifact;
    public Toggle toggleEyes;
    public Toggle toggleCard;
    public Toggle togglePet;
    public Toggle toggleFactor;
    public SkillListBox boxAbility;
    public SkillListBox boxArtifact;
    public SkillListBox boxEyes;
    public SkillListBox boxCard;
    public SkillListBox boxFactor;
    public PetListBox boxPet;
    public PetPropertyBox petPropertyBox;
    public SkillCard skillPropertyBox;
    public UnityEngine.Object skillObject;
    public UnityEngine.Object petObject;
    /// <summary>
    /// Only SetList reads this flag, so a change takes effect on the next SetList call. Factor
    /// entries are added without any lock check.
    /// </summary>
    public bool showLock = false;
    void Start()
    {
        // Each listener acts only when its toggle turns on, so the event from a toggle turning off
        // does not hide the box that another toggle has just shown.
        toggleAbility.onValueChanged.AddListener(value => { if (value) Show(boxAbility.gameObject); });
        toggleArtifact.onValueChanged.AddListener(value => { if (value) Show(boxArtifact.gameObject); });
        toggleEyes.onValueChanged.AddListener(value => { if (value) Show(boxEyes.gameObject); });
        toggleCard.onValueChanged.AddListener(value => { if (value) Show(boxCard.gameObject); });
        togglePet.onValueChanged.AddListener(value => { if (value) Show(boxPet.gameObject); });
        toggleFactor.onValueChanged.AddListener(value => { if (value) Show(boxFactor.gameObject); });
        // Every skill-type box passes the clicked entry's skill id to the shared skillPropertyBox.
        // The pet box is the exception and passes the pet model to petPropertyBox.
        boxAbility.onClick.AddListener(ssi =>
        {
            skillPropertyBox.SetSkillByPlayer(ssi.skill.id);
        });
        boxArtifact.onClick.AddListener(ssi =>
        {
            skillPropertyBox.SetSkillByPlayer(ssi.skill.id);
        });
        boxEyes.onClick.AddListener(ssi =>
        {
            skillPropertyBox.SetSkillByPlayer(ssi.skill.id);
        });
        boxCard.onClick.AddListener(ssi =>
        {
            skillPropertyBox.SetSkillByPlayer(ssi.skill.id);
        });
        boxPet.onClick.AddListener(psi => 
        {
            petPropertyBox.SetPetModel(psi.petModel);
        });
        boxFactor.onClick.AddListener(ssi =>
        {
            skillPropertyBox.SetSkillByPlayer(ssi.skill.id);
        });
        // The starting state matches a skill tab: pet details are hidden and the skill card is
        // shown. The eyes box and toggle are hidden here, and SetList never reactivates a toggle,
        // so its default-tab chain skips eyes.
        petPropertyBox.gameObject.SetActive(false);
        skillPropertyBox.gameObject.SetActive(true);
        boxEyes.gameObject.SetActive(false);
        toggleEyes.gameObject.SetActive(false);
        // On every pet unlock, this recomputes isLock for each pet already in boxPet, whether or
        // not showLock is set.
        Singleton<PlayerManager>.Instance.onUnlockPet.AddListener(s =>
        {
            foreach (var pet in boxPet.petList)
            {
                pet.isLock = !Singleton<PlayerManager>.Instance.HasUnlockPet(pet.petModel.id);
            }
        });
    }
    /// <summary>
    /// All six boxes are hidden before g is activated, so only g stays visible.
    /// Show(boxPet.gameObject) shows petPropertyBox and hides the skill card, and any other box
    /// does the reverse.
    /// </summary>
    private void Show(GameObject g)
    {
        boxAbility.gameObject.SetActive(false);
        boxArtifact.gameObject.SetActive(false);
        boxEyes.gameObject.SetActive(false);
        boxCard.gameObject.SetActive(false);
        boxPet.gameObject.SetActive(false);
        boxFactor.gameObject.SetActive(false);
        g.gameObject.SetActive(true);
        if (g == boxPet.gameObject)
        {
            
            petPropertyBox.gameObject.SetActive(true);
            skillPropertyBox.gameObject.SetActive(false);
        }
        else
        {
            petPropertyBox.gameObject.SetActive(false);
            skillPropertyBox.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Each id is a key into the matching SkillManager dictionary, or is passed to
    /// PetManager.CreatePetModel for pets. Every array is read through Length, so none may be null.
    /// </summary>
    public void SetList(string[] ability,string[] artifact, string[] eyes, string[] card, string[] pet, string[] factor)
    {
        // The boxes are emptied first, so a later call replaces the entries instead of appending
        // to them.
        boxAbility.Clear();
        boxArtifact.Clear();
        boxEyes.Clear();
        boxCard.Clear();
        boxAbility.Clear();
        boxFactor.Clear();
        boxPet.Clear();
        // An empty array hides that category's toggle. Nothing here turns it back on, so it stays
        // hidden on later calls.
        if (ability.Length > 0)
        {
            foreach (var s in ability)
            {
                var img = boxAbility.AddSkill(SkillManager.abilityDictionary[s].skill);
                if (showLock)
                {
                    img.isLock = !Singleton<PlayerManager>.Instance.HasUnlockSkill(s);
                }
            }
        }
        else
        {
            toggleAbility.gameObject.SetActive(false);
        }
        if (artifact.Length > 0)
        {
            foreach (var s in artifact)
            {
                var img = boxArtifact.AddSkill(SkillManager.artifactDictionary[s].skill);
                if (showLock)
                {
                    img.isLock = !Singleton<PlayerManager>.Instance.HasUnlockSkill(s);
                }
            }
        }
        else
        {
            toggleArtifact.gameObject.SetActive(false);
        }
        if (eyes.Length > 0)
        {
            foreach (var s in eyes)
            {
                var img = boxEyes.AddSkill(SkillManager.eyesDictionary[s].skill);
                if (showLock)
                {
                    img.isLock = !Singleton<PlayerManager>.Instance.HasUnlockSkill(s);
                }
            }
        }
        else
        {
            toggleEyes.gameObject.SetActive(false);
        }
        if (factor.Length > 0)
        {
            foreach (var s in factor)
            {
                boxFactor.AddSkill(SkillManager.factorDictionary[s].skill);
            }
        }
        else
        {
            toggleFactor.gameObject.SetActive(false);
        }
        if (card.Length > 0)
        {
            foreach (var s in card)
            {
                var img = boxCard.AddSkill(SkillManager.cardDictionary[s].skill);
                if (showLock)
                {
                    img.isLock = !Singleton<PlayerManager>.Instance.HasUnlockSkill(s);
                }

            }
        }
        else
        {
            toggleCard.gameObject.SetActive(false);
        }
        if (pet.Length > 0)
        {
            foreach (var s in pet)
            {
                var img =  boxPet.AddPet(PetManager.CreatePetModel(s));
                if (showLock)
                {
                    img.isLock = !Singleton<PlayerManager>.Instance.HasUnlockPet(s);
                }
            }
        }
        else
        {
            togglePet.gameObject.SetActive(false);
        }
        // Opens the first still-active toggle in the order ability, artifact, eyes, card, pet, and
        // factor is not in this chain. Setting isOn raises onValueChanged only when the value
        // changes, so Show is also called directly for a toggle that was already on.
        if (toggleAbility.gameObject.activeSelf)
        {
            toggleAbility.isOn = true;
            Show(boxAbility.gameObject);
        }
        else if (toggleArtifact.gameObject.activeSelf)
        {
            toggleArtifact.isOn = true;
            Show(boxArtifact.gameObject);
        }
        else if (toggleEyes.gameObject.activeSelf)
        {
            toggleEyes.isOn = true;
            Show(boxEyes.gameObject);
        }
        else if (toggleCard.gameObject.activeSelf)
        {
            toggleCard.isOn = true;
            Show(boxCard.gameObject);
        }
        else if (togglePet.gameObject.activeSelf)
        {
            togglePet.isOn = true;
            Show(boxPet.gameObject);
        }
    }
}
