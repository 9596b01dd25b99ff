using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One card in CardPanel (prefab UI/Image/Card/Card); selectBtn is shown by CardMediator.
/// </summary>
public class CardBox : MonoBehaviour
{
    public Text nameText;
    public Text explainText;
    public Image image;
    public Button selectBtn;
    public Card card;

    public void SetCard(Card c)
    {
        card = c;
        nameText.text = c.name;
        explainText.text = c.explain;
        image.color = EquipUtils.GetEquipColor(c.level);
        selectBtn.gameObject.SetActive(false);
    }
}
