/*
 * Keeps the static card catalogue and sorts it into five per-grade pools of cards that can be
 * offered to the player, using the cards the player already owns. InitPlayerCard fills the pools
 * from cards, and GetCards reads them, falling back to lower grades when a pool is empty.
 * CreateCard builds a new card instance by reflection from an id string. The pools are only ever
 * added to here, so a second InitPlayerCard call appends the same cards again.
 */
using System.Collections.Generic;
using UnityEngine;

public class CardManager : MonoSingleton<CardManager>
{
    public static List<Card> cards = new List<Card>();

    //所有卡牌_id
    public static List<string> cardIdList = new List<string>();

    /// <summary>
    /// Pools filled by InitPlayerCard; the digit in each name matches the value passed to GetCards.
    /// </summary>
    public static List<Card> card1s = new List<Card>();
    public static List<Card> card2s = new List<Card>();
    public static List<Card> card3s = new List<Card>();
    public static List<Card> card4s = new List<Card>();
    public static List<Card> card5s = new List<Card>();

    void Start()
    {

    }

    /// <summary>
    /// 获取所有卡牌
    /// </summary>
    /// <param name="value">1:所有可获得卡牌</param>
    public static List<Card> GetCards(int value)
    {
        // An empty pool falls back one grade at a time. For example, GetCards(3) with card3s empty
        // and card2s filled returns card2s. If every lower pool is empty, the chain ends at grade
        // 1 and returns null, and values outside 1–5 also give null.
        if (value == 1)
        {
            if(card1s.Count == 0)
            {
                return null;
            }

            return card1s;
        }
        if (value == 2)
        {
            if(card2s.Count == 0)
            {
                return GetCards(1);
            }

            return card2s;
        }
        if (value == 3)
        {
            if (card3s.Count == 0)
            {
                return GetCards(2);
            }

            return card3s;
        }
        if (value == 4)
        {
            if (card4s.Count == 0)
            {
                return GetCards(3);
            }
            
            return card4s;
        }
        if (value == 5)
        {
            if (card5s.Count == 0)
            {
                return GetCards(4);
            }

            return card5s;
        }

        return null;
    }


    /// <summary>
    /// 初始化玩家卡牌
    /// </summary>
    public static void InitPlayerCard()
    {
        foreach (Card card in cards)
        {
            // A card with maxLevel 5 is tested against every grade and can land in several pools;
            // any other card is tested only for its own grade.
            if (card.maxLevel == 5 || card.grade == 5)
            {
                // This test matches the other grades, so grade 5 takes cards that pass the HasCard
                // rule.
                if (HasCard(card, 5))
                {
                    card5s.Add(card);
                }
            }
            if (card.maxLevel == 5 || card.grade == 4)
            {
                if (HasCard(card, 4))
                {
                    card4s.Add(card);
                }
            }
            if (card.maxLevel == 5 || card.grade == 3)
            {
                if (HasCard(card, 3))
                {
                    card3s.Add(card);
                }
            }
            if (card.maxLevel == 5 || card.grade == 2)
            {
                if (HasCard(card, 2))
                {
                    card2s.Add(card);
                }
            }
            if (card.maxLevel == 5 || card.grade == 1)
            {
                if (HasCard(card, 1))
                {
                    card1s.Add(card);
                }
            }
        }

        bool HasCard(Card card, int level)
        {
            // Passes when some owned card has the same id, a level different from the one tested
            // and repeat false. A card the player does not own never passes.
            foreach (Card tempCard in Singleton<PlayerManager>.Instance.player.cardController.cardList)//玩家已有的卡牌
            {
                if (tempCard.id == card.id)
                {
                    if (tempCard.level != level && !tempCard.repeat)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    public static Card CreateCard(string id,int level = 1)
    {
        // The id may hold comma-separated parts. Only the first part picks the class, so "10000,3"
        // resolves Card_10000, but the full string is stored as the card's id.
        string[] ids = id.Split(new char[] { ','});

        Card card = System.Activator.CreateInstance(GetCardType(ids[0])) as Card;
        card.role = Singleton<PlayerManager>.Instance.player;
        card.id = id;
        card.level = level;

        return card;
    }

    public static System.Type GetCardType(string id)
    {
        // With a bare name, Type.GetType returns null when no class is called "Card_" plus the id;
        // CreateCard's CreateInstance then throws.
        return System.Type.GetType("Card_" + id);
    }

    /// <summary>
    /// 根据ID获取卡牌
    /// </summary>
    public static Card GetCard(string id)
    {
        // Linear search by exact id that returns the first match, or null when nothing matches.
        foreach (Card card in cards)
        {
            if (card.id == id)
            {
                return card;
            }
        }
        return null;
    }

    /// <summary>
    /// 根据卡牌等级获取卡牌资料
    /// </summary>
    /// <param name="value">等级 1 2 3 4 5</param>
    public static List<Card> GetCardList(int value)
    {
        List<Card> cardList = new List<Card>();

        // Filters on grade alone and returns a new list, which may be empty.
        foreach (Card card in cards)
        {
            if (card.grade == value) cardList.Add(card);
        }

        return cardList;
    }

    /// <summary>
    /// 装备卡牌
    /// </summary>
    public static void DressCard(Card card)
    {
    }
}
