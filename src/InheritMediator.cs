/*
 * Drives the inheritance step by reacting to phase events from mm and to the two inherit panels.
 * Each inherit phase opens its panel, or skips to the next phase when there is nothing to choose:
 * skills lead to pets, and pets lead to prewar. When a panel reports its choice, the unchosen
 * skill cards or pets are removed from pm and the next phase starts. On a new game it also cuts
 * pm's artifact skills down to a random subset.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class InheritMediator : Mediator
{
    void Start()
    {
        onInitComplete.Invoke(this);

        mm.onPhaseInheritSkill.AddListener((value) =>
        {
            // With no skill cards there is nothing to keep, so the panel stays closed and the pet
            // phase begins at once.
            if (pm.skillCardController.skillList.Count == 0)
            {
                mm.Phase_InheritPet();
                um.ClosePanel(um.inheritSkillPanel);
            }
            else
            {
                um.OpenPanel(um.inheritSkillPanel);
            }
        });

        mm.onPhaseInheritPet.AddListener((value) =>
        {
            if (pm.petList.Count == 0)
            {
                mm.Phase_Prewar();
                um.ClosePanel(um.inheritPetPanel);
            }
            else
            {
                um.OpenPanel(um.inheritPetPanel);
            }
        });

        mm.onPhaseNew.AddListener((value) =>
        {
            List<string> ids = new List<string>();
            // Draws up to inheritArtifactAmount artifacts at random, passing each to RemoveSkill
            // before the next draw. For example, with 5 artifacts and an amount of 2, two ids are
            // kept. The Count check ends the loop early if the list runs out.
            for (int i = 0; i < pm.player.property.inheritArtifactAmount.value; i++)
            {
                if (pm.skillArtifactController.skillList.Count <= 0)
                {
                    break;
                }

                Skill skill = pm.skillArtifactController.skillList[Random.Range(0,pm.skillArtifactController.skillList.Count)];

                ids.Add(skill.id);
                pm.skillArtifactController.RemoveSkill(skill);
            }

            // Only the drawn ids survive Clear, and the kept artifacts are added back from them.
            pm.skillArtifactController.Clear();
            foreach (var id in ids)
            {
                pm.skillArtifactController.AddSkill(id);
            }
        });

        um.inheritSkillPanel.onInherit.AddListener(delegate(List<Skill> list)
        {
            // 整理skill的位置
            int index = 0;
            // Kept cards get consecutive indices in list order. With cards A, B and C, where A and
            // C are kept, A gets 0, B is removed and C gets 1.
            for (int i = 0; i < pm.skillCardController.skillList.Count; i++)
            {
                Skill skill = pm.skillCardController.skillList[i];
                var belong = false;
                foreach (var v in list)
                {
                    if (skill == v)
                    {
                        belong = true;
                        skill.index = index;
                        index++;
                        break;
                    }
                }
                
                if (!belong)
                {
                    pm.skillCardController.RemoveSkill(skill);
                    // Steps back so the card that moves into slot i after the removal is still
                    // checked.
                    i--;
                }
            }

            mm.Phase_InheritPet();
            um.ClosePanel(um.inheritSkillPanel);
        });

        um.inheritPetPanel.onInherit.AddListener(delegate(List<Pet> list)
        {
            // 整理pets的位置
            List < Pet > pets = new List<Pet>();
            for (int i = 0; i < pm.petList.Count; i++)
            {
                Pet pet = pm.petList[i];
                var belong = false;
                // The kept set is read from the panel's petListBox selection, not from the
                // handler's list argument.
                foreach (var v in um.inheritPetPanel.petListBox.petSelectList)
                {
                    if (pet == v.pet)
                    {
                        belong = true;
                        pm.SetPetPostion(pet,Vector2.zero);
                        break;
                    }
                }

                if (!belong)
                {
                    // Pets to drop are gathered and removed in a single call after the loop, so
                    // pm.petList is not changed while it is walked. Kept pets restart at level 1
                    // with zero experience.
                    pets.Add(pet);
                }
                else
                {
                    pet.level = 1;
                    pet.exp = 0;
                }
            }

            pm.RemovePet(pets.ToArray());
            mm.Phase_Prewar();
            um.ClosePanel(um.inheritPetPanel);
        });
    }
}
