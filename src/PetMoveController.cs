/*
 * Places a pet in the scene box chosen by its battle position and makes it wander around that box.
 * UpdatePlace picks and caches the box, GetPoint draws random points from it, and MoveLoop
 * alternates between waiting and walking to a new point.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class PetMoveController : MoveController
{
    public PetMoveController(Role role) : base(role)
    {
    }

    public RectTransform rangeRect;
    Rect rect;

    public override void UpdateMove()
    {
        UpdatePlace();
        role.rectTransform.anchoredPosition = GetPoint();
    }
    Pet pet { get => role as Pet; }
    /// <summary>
    /// 更新所在位置
    /// </summary>
    public void UpdatePlace()
    {
        RectTransform rect = null;
        // battlePosition.y picks the area: 0 is the shared random box, and 1 to 3 are the top,
        // middle and bottom rows, where x names the child slot to use.
        if (pet.battlePosition.y == 0)
        {
            rect = MonoSingleton<SceneManager>.Instance.petRandomBox.GetComponent<RectTransform>();
        }
        if (pet.battlePosition.y == 1)
        {
            rect = MonoSingleton<SceneManager>.Instance.petTopRect.Find(pet.battlePosition.x.ToString()).GetComponent<RectTransform>();
        }
        if (pet.battlePosition.y == 2)
        {
            rect = MonoSingleton<SceneManager>.Instance.petMiddleRect.Find(pet.battlePosition.x.ToString()).GetComponent<RectTransform>();
        }
        if (pet.battlePosition.y == 3)
        {
            rect = MonoSingleton<SceneManager>.Instance.petBottomRect.Find(pet.battlePosition.x.ToString()).GetComponent<RectTransform>();
        }
        rangeRect = rect;
        // The pet is reparented into the box so its anchoredPosition is measured in the box's
        // space, and the box's rect is cached for GetPoint.
        role.transform.SetParent(rect);
        this.rect = rangeRect.rect;
    }

    public Vector2 GetPoint()
    {
        return new Vector2(UnityEngine.Random.Range(rect.xMax, rect.xMin), UnityEngine.Random.Range(rect.yMax, rect.yMin));
    }
    Vector2 point;
    float moveTime;
    bool move;
    protected override void MoveLoop()
    {
        if (move)
        {
            // The pet moves at moveSpeed units per second and stops within 1 unit of the target.
            role.rectTransform.anchoredPosition = Vector3.MoveTowards(role.rectTransform.anchoredPosition, point, property.moveSpeed.value * Time.deltaTime);
            if (Vector3.Distance(role.rectTransform.anchoredPosition, point) <= 1)
            {
                move = false;
            }
        }
        else
        {
            moveTime += Time.deltaTime;
            // After a pause of more than three seconds, a new random target is chosen.
            if (moveTime > 3)
            {
                point = GetPoint();
                move = true;
                moveTime = 0;
            }
        }
    }
}
