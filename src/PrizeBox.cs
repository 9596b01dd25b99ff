/*
 * Lays out prize markers on a grid of points. Start turns each point's anchored position into a
 * PrizeVO, creates the monster and luck-draw objects as children, and then places them.
 * UpdatePrize clears every slot and moves both objects to different random free points.
 */
using System.Collections.Generic;
using UnityEngine;
public class PrizeBox : MonoBehaviour {
    public List<GameObject> points = new List<GameObject>();
    public List<PrizeVO> vos = new List<PrizeVO>();
    public List<Object> rewards = new List<Object>();
    private GameObject monsterObject;
    private GameObject luckDrawObject;
    public string monster;
    void Start() {
        rewards.Add(Resources.Load("Stage/Prize/PrizePreb"));
        monsterObject = Instantiate(Resources.Load("Stage/Prize/MonsterGrid"), transform) as GameObject;
        luckDrawObject = Instantiate(Resources.Load("Stage/Prize/LuckDraw"), transform) as GameObject;
        foreach (var item in points) {
            PrizeVO vo = new PrizeVO {
                point = item.GetComponent<RectTransform>().anchoredPosition
            };
            vos.Add(vo);
        }
        UpdatePrize();
    }
    public void UpdatePrize() {
        foreach (var item in vos) {
            item.type = PrizeType.NULL;
        }
        // Both GetVO calls mark their slot, so the two objects never share a point; this needs at
        // least two points.
        monsterObject.GetComponent<RectTransform>().anchoredPosition = GetVO(PrizeType.MONSTER).point;
        luckDrawObject.GetComponent<RectTransform>().anchoredPosition = GetVO(PrizeType.STAR).point;
    }
    public PrizeVO GetVO(PrizeType type) {
        // Keeps drawing random slots until one is unassigned, so the loop only ends while some
        // slot still has type NULL.
        PrizeVO vo = vos[Random.Range(0, vos.Count)];
        while (vo.type != PrizeType.NULL) {
            vo = vos[Random.Range(0, vos.Count)];
        }
        vo.type = type;
        return vo;
    }
    public void AddPrize() {
    }
    void Update() {
    }

}
public class PrizeVO {
    public Vector2 point;
    public PrizeType type;
    public float time;
}
