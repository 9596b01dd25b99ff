/*
 * Guide overlay that follows the hero panel: Update checks every frame and shows step2 while the
 * hero panel's propertyPlane is active, and step1 otherwise. OnEnable and OnDisable add and remove
 * the level change listener, which hides the guide, sets IsComplete and invokes onComplete.
 */
using UnityEngine;

public class Guide1 : BaseGuide
{
    public GameObject step1;
    public GameObject step2;

    /// <summary>
    /// The first level change of any kind while the guide is shown ends it.
    /// </summary>
    void OnEnable()
    {
        Singleton<PlayerManager>.Instance.onLevelChange.AddListener(OnLevelChange);
    }

    private void OnLevelChange()
    {
        // SetActive(false) runs OnDisable, so the level listener is removed as soon as the guide
        // hides.
        gameObject.SetActive(false);

        IsComplete = true;

        onComplete.Invoke();
    }

    void OnDisable()
    {
        Singleton<PlayerManager>.Instance.onLevelChange.RemoveListener(OnLevelChange);
    }

    void Update()
    {
        if (MonoSingleton<UIManager>.Instance.heroPanel.propertyPlane.gameObject.activeSelf)
        {
            step1.gameObject.SetActive(false);
            step2.gameObject.SetActive(true);
        }
        else
        {
            step1.gameObject.SetActive(true);
            step2.gameObject.SetActive(false);
        }
    }
}
