/*
 * Plays the level-up effect: the text rises to local Y 3.6 over one second while image.PlayOnStart
 * runs, then it hides and is set back to anchored Y -2.1.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using LanlaVan.Utils;

public class LevelupEffect : MonoBehaviour
{
    public AnimeImage image;
    public Text text;

    RectTransform rectTransform;


    public void Play()
    {
        rectTransform = text.gameObject.transform.GetComponent<RectTransform>();
        // DOKill stops a rise that is still running, so a quick second call restarts the move
        // instead of stacking tweens.
        rectTransform.DOKill();
        rectTransform.DOLocalMoveY(3.6f, 1f).onComplete = () =>
        {
            text.gameObject.SetActive(false);
            rectTransform.AnchoredPositionY(-2.1f);
        };
        text.gameObject.SetActive(true);
        image.PlayOnStart();
    }
}
