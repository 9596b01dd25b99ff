using DG.Tweening;
using UnityEngine;

public static class GoldUtils
{
    const string GoldImage = "UI/Image/Gold";

    /// <summary>
    /// Gold burst: count coins burst out from `from` to random points within radius, then fly to
    /// `to` and go back to the pool.
    /// </summary>
    public static void BombGold(Vector3 from, Vector3 to, int count, int radius)
    {
        for (int i = 0; i < count; i++)
        {
            GameObject gold = ObjectProp.Instantiate(GoldImage, MonoSingleton<UIManager>.Instance.transform);
            gold.transform.position = from;
            Vector3 burst = from + new Vector3(Random.Range(-radius, radius), Random.Range(-radius, radius), 0);
            gold.transform.DOMove(burst, 0.3f).OnComplete(() =>
                gold.transform.DOMove(to, 0.5f).OnComplete(() => ObjectProp.DestroyToPools(gold)));
        }
    }
}
