/*
 * Floating number that shows a value, animates it, then hands its object to
 * ObjectProp.DestroyToPools. When MissionManager's settlementTextEffect is on, it scales and
 * follows a curved path for 0.7 seconds; otherwise it only scales for 0.3 seconds. Crits get the
 * crit colour and start at scale 1.5, shrinking to 1, while normal hits turn white and shrink
 * towards 0.7.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using LanlaVan.Utils;

public class HudText : MonoBehaviour
{
    public Text text;



    public void SetHudText(string value, bool crit)
    {
        this.text.text = value;
        if (MissionManager.Instance.settlementTextEffect)
        {
            if (crit)
            {
                text.color = LanlaVan.Utils.ColorUtils.HexToColor("FDEF74FF");
                this.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                transform.DOScale(new Vector3(1f, 1f, 1f), 0.7f);
            }
            else
            {
                text.color = Color.white;
                transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.7f);
            }
            // The path goes from the start position to 40 right and 10 up, then to 60 right and 50
            // down of the start, as a Catmull-Rom curve with resolution 10.
            Vector3[] path = new Vector3[]{ transform.localPosition,
                transform.localPosition + new Vector3(40, 10,0) ,
                transform.localPosition + new Vector3(60, -50,0)};
            transform.DOLocalPath(path, 0.7f, PathType.CatmullRom, PathMode.Full3D, 10).SetEase(Ease.Linear).onComplete = () => Dead();
            // The return keeps the scale-only branch below from starting a second tween and a
            // second Dead.
            return;
        }
        if (crit)
        {
            text.color= LanlaVan.Utils.ColorUtils.HexToColor("FDEF74FF");
            this.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            transform.DOScale(new Vector3(1f, 1f, 1f), 0.3f).OnComplete(() => Dead());
        }
        else
        {
            text.color = Color.white;
            transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.3f).OnComplete(() => Dead());
        }
    }

    void Dead()
    {
        ObjectProp.DestroyToPools(this.gameObject, 0);
    }

    void Update()
    {

    }
}
