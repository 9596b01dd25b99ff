/*
 * Fills an equipment tooltip from an Equip: its name in a grade colour, notes, and the fixed,
 * random, skill, talent and comparison texts. The comparison is made against the item the player
 * currently wears in the same slot. Sections whose text comes out empty are then hidden along with
 * their titles.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipTips : MonoBehaviour
{
    public Text nameText;
    public Text mainText;
    public Text propertyText;
    public Text notesText;
    public Text differenceText;
    public Text skillText;

    public Text characteristicText;
    public Text talentText;

    public Text propertyTitleText;
    public Text skillTitleText;
    public Text differenceTitleText;
    public Text characteristicTitleText;
    public Text talentTitleText;
    public GameObject skillBox;


    public void SetEquipTips(Equip e)
    {
        nameText.text = e.name;
        nameText.color = EquipUtils.GetEquipColor(e.grade);
        notesText.text = e.explain;

        // Only slots 1 to 3 are looked up; for any other parts value, old stays null and
        // DifferenceExplain receives null.
        Equip old = null;
        if (e.parts == 1)
        {
            old = PlayerManager.Instance.equipController.parts1;
        }
        else if (e.parts == 2)
        {
            old = PlayerManager.Instance.equipController.parts2;
        }
        else if (e.parts == 3)
        {
            old = PlayerManager.Instance.equipController.parts3;
        }
        mainText.text = e.InevitableExplain() + "\n";
        propertyText.text = e.RandomExplain();
        skillText.text = e.SkillExplain();
        differenceText.text = e.DifferenceExplain(old);
        talentText.text = e.TalentExplain();

        // When there is no skill, the title keeps whatever name it had before, but it is hidden
        // further down because characteristicText is empty.
        if (e.skill != null)
        {
            characteristicTitleText.text = e.skill.name;
            characteristicText.text = e.skill.valueTips;
        }
        else
        {
            characteristicText.text = "";
        }


        // Talent visibility follows talentAmount rather than the text, so a talent text is hidden
        // whenever talentAmount is 0 or below.
        talentText.gameObject.SetActive(e.talentAmount > 0);
        talentTitleText.gameObject.SetActive(e.talentAmount > 0);

        // These checks read the texts assigned above, so they must run after every assignment in
        // this method.
        propertyTitleText.gameObject.SetActive(propertyText.text != "");
        skillTitleText.gameObject.SetActive(skillText.text != "");
        differenceTitleText.gameObject.SetActive(differenceText.text != "");
        characteristicTitleText.gameObject.SetActive(characteristicText.text != "");

        mainText.gameObject.SetActive(mainText.text != "");
        skillText.gameObject.SetActive(skillText.text != "");
        propertyText.gameObject.SetActive(propertyText.text != "");
        differenceText.gameObject.SetActive(differenceText.text != "");
        characteristicText.gameObject.SetActive(characteristicText.text != "");

        skillBox.gameObject.SetActive(characteristicText.text != "");
    }


}
