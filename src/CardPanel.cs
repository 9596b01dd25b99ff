/*
 * Card panel whose SetCard instantiates the card prefab under box, centres it, gives it the card
 * and returns the CardBox so the caller can wire its button.
 */
using Article;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using LanlaVan.Utils;

public class CardPanel : BasePanel
{
    public GameObject box;
    public Button enterBtn;
    void Start()
    {
    }

    public CardBox SetCard(Card c)
    {
        var ui = ObjectProp.Instantiate("UI/Image/Card/Card", box.transform);
        ui.transform.localPosition = Vector3.zero;
        var cardBox = ui.GetComponent<CardBox>();
        cardBox.SetCard(c);
        return cardBox;
    }


    void Update()
    {

    }
}
