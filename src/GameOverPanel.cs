/*
 * Restarts play from the game-over screen: the button opens mission 1 as a common battle scene
 * through MissionManager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class GameOverPanel : MonoBehaviour {
    public Button agBtn;
    void Start () {
        agBtn.onClick.AddListener(agClickHandle);
    }

	private void agClickHandle()
	{
        MonoSingleton<MissionManager>.Instance.OpenMission(1, SceneType.BATTLE,SceneLevel.COMMON);
    }

    // Update is called once per frame
    void Update () {
		
	}
}
