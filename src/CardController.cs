/*
 * Holds a role's cards and raises onAdd and onRemove when cards enter or leave the list. The Code
 * property turns the whole set into a semicolon-joined string and back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class CardController : BaseController
{
    public class CardControllerEvent : UnityEvent<Card> { }
    public CardControllerEvent onAdd { get; set; } = new CardControllerEvent();
    public CardControllerEvent onRemove { get; set; } = new CardControllerEvent();
    public List<Card> cardList { get; } = new List<Card>();
    public List<CardCommand> effectList = new List<CardCommand>();
    public CardController(Role role) : base(role)
    {
    }
    public CardController(Body body) : base(body)
    {
    }
    public void AddCard(Card card)
    {
        cardList.Add(card);
        onAdd.Invoke(card);
    }

    public void RemoveCard(Card card)
    {
        cardList.Remove(card);
        onRemove.Invoke(card);
    }

    public string Code
    {
        get
        {
            var ret = "";
            foreach (var i in cardList)
            {
                // Each code is followed by ';', so codes a and b give "a;b;" and an empty list
                // gives "".
                ret += i.Code + ";";
            }
            return ret;
        }
        set
        {
            // Setting the string first undresses every current card, then creates and dresses one
            // card per non-empty piece; the trailing ';' yields an empty last piece, which is
            // skipped.
            foreach (var i in cardList)
            {
                i.Undress();
            }
            var array = value.Split(';');
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] != "")
                {
                    CardManager.CreateCard(array[i], 1).Dress();
                }
            }
        }
    }
}
