/*
 * Tip popup holding a skill card; its exit button just deactivates the popup.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SkillTip : MonoBehaviour
{
    public SkillCard skillCard;
    public Button exitBtn;

    private void Start()
    {
        exitBtn.onClick.AddListener(() =>
        {
            gameObject.SetActive(false);
        });
    }
}
