/*
 * Shows one card's name and explanation, and tints the image with the equipment color for the
 * card's level.
 */
using UnityEngine;
using UnityEngine.UI;

public class MiniCard : MonoBehaviour {

    public Image image;
    public Text nameText,expText;
    
    public void SetCard(Card card)
    {
        nameText.text = card.name;
        expText.text = card.explain;
        image.color = EquipUtils.GetEquipColor(card.level);
    }
}
