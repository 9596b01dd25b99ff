/*
 * Holds a pet model and a player pet on a GameImage. Both properties are virtual so that
 * subclasses can override the setters to refresh their display.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;  

/// <summary>
/// 宠物图片
/// </summary>
public class PetImage: GameImage
{
    private PetModel m_PetModel;

    public virtual PetModel petModel
    {
        get
        {
            return m_PetModel;
        }
        set
        {
            m_PetModel = value;
        }
    }

    private Pet m_Pet;

    public virtual Pet pet
    {
        get
        {
            return m_Pet;
        }
        set
        {
            m_Pet = value;
        }
    }
}
