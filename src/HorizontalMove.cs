/*
 * Moves rect back and forth between startPoint and endPoint with DOTween, ignoring time scale.
 * Start first sends it to startPoint, then GoEnd loops between the points in yoyo fashion; Play
 * and Pause act on whichever tween is current.
 */
using UnityEngine;
using DG.Tweening;

public class HorizontalMove : BaseMechanism
{
    public float time = 2;

    public Transform rect;

    public RectTransform startPoint;
    public RectTransform endPoint;

    bool lb = false;


    public Tweener tweener;

    public override void Play()
    {
        tweener.Play();
    }

    public override void Pause()
    {
        tweener.Pause();
    }

    // Start is called before the first frame update
    void Start()
    {
        // Duration scales time by the distance ratio: with time 2 and rect halfway between the
        // points, this first leg takes 1 s; the points must differ.
        tweener = rect.DOMove(startPoint.position, time*Vector2.Distance(rect.position, startPoint.position) / Vector2.Distance(startPoint.position, endPoint.position)).SetUpdate(true).SetEase(Ease.Linear).OnComplete(GoEnd);

    }

    void GoEnd()
    {
        tweener = rect.DOMove(endPoint.position, time).SetUpdate(true).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
    }

    void GoStart()
    {
        tweener = rect.DOMove(startPoint.position, time).SetUpdate(true).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo).OnComplete(GoEnd);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
