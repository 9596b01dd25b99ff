/*
 * Moves a monster inside the current scene's monster range: sideways back and forth, upward, or
 * both, depending on moveType. The constructor picks a random facing and converts the scene's
 * attack line into the monster's local space. Every frame, Update clamps the position to the range
 * and to that line, then raises onAttack whenever the monster reaches or leaves the line.
 * MoveLoop, run through the base Update only while enabled, does the actual stepping.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
public class MonsterMoveController : MoveController
{
    public class MonsterMoveControllerEvent : UnityEvent { }
    public MonsterMoveControllerEvent onMoveTop { get; set; } = new MonsterMoveControllerEvent();
    public MonsterMoveControllerEvent onAttack { get; set; } = new MonsterMoveControllerEvent();
    bool m_Leave = false;
    bool m_LeaveTimeStart;
    float m_CurrentLeaveTime;
    float m_LeaveTime;
    /// <summary>
    /// Any non-zero value starts the leave timer in MoveLoop.
    /// </summary>
    public float leaveTime { get => m_LeaveTime; set { m_LeaveTime = value; if (m_LeaveTime != 0) { m_LeaveTimeStart = true; } } }

    public bool onTop;
    public float speedOffset = 1;

    public MonsterMoveType moveType;
    float yMax;
    Vector3 attackPoint;
    //移动方向
    bool orientationRight;
    public MonsterMoveController(Role role) : base(role)
    {
        var parent = role.transform.parent == null ? role.transform : role.transform.parent;
        // This is the attack line's world position expressed in the coordinates of the monster's
        // parent, or of the monster itself when it has no parent, so it can be compared with
        // localPosition.
        attackPoint = parent.InverseTransformPoint(MonoSingleton<SceneManager>.Instance.attackLine.parent.TransformPoint(MonoSingleton<SceneManager>.Instance.attackLine.localPosition));
        orientationRight = UnityEngine.Random.value < 0.5f;
        // Facing left is shown by negating the x scale.
        role.transform.localScale = new Vector3(orientationRight ? role.transform.localScale.x : -role.transform.localScale.x, role.transform.localScale.y, role.transform.localScale.z);
        if (role.transform.parent && role.transform.parent.GetComponent<RectTransform>())
        {
            yMax = role.transform.parent.GetComponent<RectTransform>().rect.yMax;
        }
    }

    public override void Update()
    {
        base.Update();

        // Clamping runs even when movement is disabled: y stays at least 50 above the range bottom
        // and never above the attack line, and x stays within the range.
        if (role.transform.localPosition.y < MonoSingleton<MissionManager>.Instance.currentScene.monsterRange.rect.min.y + 50)
        {
            role.transform.localPosition = new Vector3(role.transform.localPosition.x, MonoSingleton<MissionManager>.Instance.currentScene.monsterRange.rect.min.y + 50, role.transform.localPosition.z);
        }
        if (role.transform.localPosition.y > attackPoint.y)
        {
            role.transform.localPosition = new Vector3(role.transform.localPosition.x, attackPoint.y, role.transform.localPosition.z);
        }
        if (role.transform.localPosition.x < MonoSingleton<MissionManager>.Instance.currentScene.monsterRange.rect.min.x)
        {
            role.transform.localPosition = new Vector3(MonoSingleton<MissionManager>.Instance.currentScene.monsterRange.rect.min.x, role.transform.localPosition.y, role.transform.localPosition.z);
        }
        if (role.transform.localPosition.x > MonoSingleton<MissionManager>.Instance.currentScene.monsterRange.rect.max.x)
        {
            role.transform.localPosition = new Vector3(MonoSingleton<MissionManager>.Instance.currentScene.monsterRange.rect.max.x, role.transform.localPosition.y, role.transform.localPosition.z);
        }


        // onAttack fires on both transitions, reaching the line and dropping below it; onTop tells
        // listeners which one happened.
        if (role.transform.localPosition.y >= attackPoint.y)
        {
            if (!onTop)
            {
                onTop = true;
                onAttack.Invoke();
            }
        }
        else
        {
            if (onTop)
            {
                onTop = false;
                onAttack.Invoke();
            }
        }
    }
    protected override void MoveLoop()
    {
        var offsetX = 0f;

        if (moveType == MonsterMoveType.HORIZONTAL || moveType == MonsterMoveType.HORIZONTALVERTICAL)
        {
            if (m_LeaveTimeStart)
            {
                m_CurrentLeaveTime += Time.deltaTime;
                // Once the accumulated time reaches leaveTime, m_Leave is set.
                if (m_CurrentLeaveTime >= m_LeaveTime)
                {
                    m_Leave = true;
                }
            }


            // Reaching half the range width on either side reverses the direction and mirrors the
            // sprite.
            if (role.transform.transform.localPosition.x >= MonoSingleton<MissionManager>.Instance.currentScene.monsterRange.rect.width / 2)
            {
                orientationRight = false;
                role.transform.localScale = new Vector3(-role.transform.localScale.x, role.transform.localScale.y, role.transform.localScale.z);
            }
            if (role.transform.transform.localPosition.x <= -MonoSingleton<MissionManager>.Instance.currentScene.monsterRange.rect.width / 2)
            {
                orientationRight = true;
                role.transform.localScale = new Vector3(-role.transform.localScale.x, role.transform.localScale.y, role.transform.localScale.z);
            }
            // This is a signed step per frame; for example, moveSpeed 100, speedOffset 1 and
            // deltaTime 0.02 give a step of ±2 units.
            offsetX = (orientationRight ? 1 : -1) * Time.deltaTime * property.moveSpeed.value * speedOffset;
        }

        // The vertical modes always step upward, toward the attack line.
        var yOffset = moveType == MonsterMoveType.VERTICAL || moveType == MonsterMoveType.HORIZONTALVERTICAL ? Time.deltaTime * property.moveSpeed.value * speedOffset : 0;

        // A NaN step skips the frame, so NaN never reaches the transform's position.
        if (float.IsNaN(offsetX) || float.IsNaN(yOffset))
        {
            return;
        }
        role.transform.Translate(offsetX, yOffset, 0);
    }
}
