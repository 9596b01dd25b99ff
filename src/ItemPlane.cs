/*
 * Declares ItemPlane, a plain class whose only member is an empty constructor.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

class ItemPlane
{
    public ItemPlane()
    {

    }
}
