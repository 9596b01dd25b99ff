/*
 * Moves the player sideways, either by mouse drag or, when auto is set, by bouncing between the
 * edges of the pet area. Update runs MoveLoop through the base first and only then records the
 * button state, so a press or release takes effect on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class PlayerMoveController : MoveController
{
    Vector2 m_Position;
    bool m_MouseDown;
    float m_MouseDownX;
    RectTransform rectTransform;
    public bool auto=false;

    public PlayerMoveController(Role role) : base(role)
    {
        rectTransform = role.GetComponent<RectTransform>();
    }

    public override void Update()
    {
        base.Update();

        if (Input.GetMouseButtonDown(0))
        {
            m_MouseDown = true;
            m_MouseDownX = Input.mousePosition.x;
        }

        if (Input.GetMouseButtonUp(0))
        {
            m_MouseDown = false;
            m_MouseDownX = Input.mousePosition.x;
        }
    }
    private bool goRight = false;
    private float autoSpeed = 4.0f;
    protected override void MoveLoop()
    {
        if (m_MouseDown)
        {
            // d is the cursor's move since the last frame, and the new x is x minus d. It is
            // applied only if it keeps 50 units inside half the scene width and the move is under
            // 300. For example, with x at 0, last cursor 400 and current cursor 420, d is -20 and
            // x becomes 20.
            if (role.transform.localPosition.x - (m_MouseDownX - Input.mousePosition.x) - 50 > -MonoSingleton<SceneManager>.Instance.GetComponent<RectTransform>().sizeDelta.x / 2 && role.transform.localPosition.x - (m_MouseDownX - Input.mousePosition.x) + 50 < MonoSingleton<SceneManager>.Instance.GetComponent<RectTransform>().sizeDelta.x / 2 && Mathf.Abs(m_MouseDownX - Input.mousePosition.x) < 300)
            {
                rectTransform.localPosition = new Vector3(role.transform.localPosition.x - (m_MouseDownX - Input.mousePosition.x), role.transform.localPosition.y, role.transform.localPosition.z);
            }
            // This is updated every frame, so each frame moves by only the last frame's cursor
            // delta.
            m_MouseDownX = Input.mousePosition.x;

        }
        if (auto)
        {
            if (goRight)
            {
                // The step is a fixed 4 units per frame, not scaled by time.
                rectTransform.localPosition = new Vector3(role.transform.localPosition.x + autoSpeed, role.transform.localPosition.y, role.transform.localPosition.z);
                // The player turns back once its half width reaches the right half of petUpBox;
                // the mirrored check below handles the left edge.
                if (MonoSingleton<SceneManager>.Instance.petUpBox.rect.width / 2 - rectTransform.localPosition.x <= rectTransform.sizeDelta.x/2)
                {
                    goRight = false;
                }

            }
            else
            {
                rectTransform.localPosition = new Vector3(role.transform.localPosition.x - autoSpeed, role.transform.localPosition.y, role.transform.localPosition.z);
                if (MonoSingleton<SceneManager>.Instance.petUpBox.rect.width / 2 + rectTransform.localPosition.x <= rectTransform.sizeDelta.x / 2)
                {
                    goRight = true;
                }
            }
        }

    }

}
