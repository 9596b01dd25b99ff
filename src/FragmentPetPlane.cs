/*
 * Builds one PetFragmentUI card for each pet fragment known to PetManager and decides which cards
 * are visible from the player's unlocked pets. Start copies PetManager.fragmentList into a local
 * list and passes it to CreateUI. CreateUI creates the cards under box and forwards each card's
 * synthesis click through this panel's onSynthesis. UpdateUI runs on every enable and after card
 * creation. It sets card visibility, refreshes each card's costs and writes the player's four
 * material totals into the header texts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class FragmentPetPlane : MonoBehaviour
{
    /// <summary>
    /// Carries the fragment whose card was clicked to listeners of onSynthesis.
    /// </summary>
    public class FragmenPetPlaneEvent : UnityEvent<PetFragment> { }
    public FragmenPetPlaneEvent onSynthesis { get; set; } = new FragmenPetPlaneEvent();
    public Text iceFragmentText;
    public Text fireFragmentText;
    public Text thunderFragmentText;
    public Text physicalFragmentText;
    public GameObject box;
    public UnityEngine.Object fragmentUIObject;

    /// <summary>
    /// Cards in creation order; GetUI searches this list and UpdateUI walks it.
    /// </summary>
    List<PetFragmentUI> fragmentUIList = new List<PetFragmentUI>();
    public List<PetFragment> fragmentList;
    void Start()
    {
        // Takes a copy so that later changes to PetManager.fragmentList do not alter the cards
        // already built here.
        fragmentList = new List<PetFragment>();
        foreach (PetFragment i in PetManager.fragmentList)
        {
            fragmentList.Add(i);
        }

        CreateUI(fragmentList);
    }

    void UpdateStuff()
    {
        physicalFragmentText.text = PlayerManager.Instance.stuffPhysical.ToString();
        fireFragmentText.text = PlayerManager.Instance.stuffFire.ToString();
        iceFragmentText.text = PlayerManager.Instance.stuffIce.ToString();
        thunderFragmentText.text = PlayerManager.Instance.stuffThunder.ToString();
    }
    /// <summary>
    /// Unity calls OnEnable before Start on the first activation, so at that point fragmentUIList
    /// is still empty and only the material totals are written.
    /// </summary>
    void OnEnable()
    {
        UpdateUI();
    }
    public void CreateUI(List<PetFragment> list)
    {
        foreach (PetFragment i in list)
        {
            // The prefab root must carry a PetFragmentUI component; each card is parented under
            // box.
            PetFragmentUI f = (Instantiate(fragmentUIObject, box.transform) as GameObject).GetComponent<PetFragmentUI>();
            f.fragment = i;
            f.SetPet(i);
            fragmentUIList.Add(f);
            // Listeners added here stay for the card's lifetime, so a click reaches this panel's
            // listeners with the card's fragment.
            f.onSynthesis.AddListener((v) =>
            {
                onSynthesis.Invoke(v);
            });
        }
        UpdateUI();
    }
    /// <summary>
    /// Returns the first card whose fragment id matches, or null when no card has that id.
    /// </summary>
    PetFragmentUI GetUI(string id)
    {
        foreach (PetFragmentUI i in fragmentUIList)
        {
            if (i.fragment.id == id)
            {
                return i;
            }
        }

        return null;
    }
    public void UpdateUI()
    {
        foreach (PetFragmentUI i in fragmentUIList)
        {
            // self means the fragment's own pet is unlocked, pre means its prerequisite pet is
            // unlocked, and open means its openId pet is unlocked.
            bool self = PlayerManager.Instance.HasUnlockPet(i.fragment.id);
            bool pre = PlayerManager.Instance.HasUnlockPet(i.fragment.preId);
            bool open = PlayerManager.Instance.HasUnlockPet(i.fragment.openId);

            // Later checks can override earlier ones, and a card that matches no case keeps its
            // current active state, for example when self is true, pre is false and openId is not
            // empty.
            if (self && pre && i.fragment.openId != "")
            {
                i.gameObject.SetActive(false);
            }
            if (self && i.fragment.openId == "")
            {
                i.gameObject.SetActive(true);
            }
            // A locked pet whose prerequisite is unlocked replaces the prerequisite's card. If A
            // is unlocked, B is locked and B.preId is A, then A's card is hidden and B's card is
            // shown. Because cards are visited in list order, this can hide a card that an earlier
            // iteration had just shown.
            if (!self && pre)
            {
                PetFragmentUI preUI = GetUI(i.fragment.preId);
                if (preUI != null)
                {
                    preUI.gameObject.SetActive(false);
                }
                i.gameObject.SetActive(true);
            }
            if (!self && !pre)
            {
                i.gameObject.SetActive(false);
            }

            i.UpdatePet();
        }
        UpdateStuff();
    }

}
