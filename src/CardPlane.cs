using UnityEngine;

/// <summary>
/// Hero panel page listing the player's cards as MiniCards.
/// </summary>
public class CardPlane : MonoBehaviour
{
    public GameObject box;
    public Object cardObject;

    public void SetCard(Card card)
    {
        (Instantiate(cardObject, box.transform) as GameObject).GetComponent<MiniCard>().SetCard(card);
    }
}
