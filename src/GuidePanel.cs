/*
 * Holds one guide overlay object per tutorial. ClickExit resumes the game, undoing the pause that
 * GuideMediator applies before it opens a guide.
 */
using UnityEngine;

public class GuidePanel : MonoBehaviour {
    public GameObject battleGuide;
    public GameObject skillSpoilsGuide;
    public GameObject petPlane1Guide;
    public GameObject petPlane2Guide;
    public GameObject petPlane3Guide;
    public GameObject talentGuide;
    // Use this for initialization
    void Start () {
		
	}

    public void ClickExit()
    {
        MonoSingleton<SceneManager>.Instance.PlayGame();
    }
}
