/*
 * Builds one numbered button per secret scene, up to MissionManager's maxSecretSceneCount, inside
 * box, and reports the clicked number through onAdventureClick. UpdateButtonState creates the
 * buttons while btnList is empty, then on every call enables only the buttons numbered at or below
 * value.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AdventurePlane : MonoBehaviour {
    public GameObject box;
    public Object objBtn;
    

    public AdventurePlaneEvent onAdventureClick { get; set; } =
                        new AdventurePlaneEvent();
    public class AdventurePlaneEvent : UnityEngine.Events.UnityEvent<int>
    {
    }
    public List<Button> btnList = new List<Button>();
    public void UpdateButtonState(int value)
    {
        if (btnList.Count == 0)
        {
            for (int i = 1; i <= MonoSingleton<MissionManager>.Instance.maxSecretSceneCount; i++)
            {
                Button btn = (Instantiate(objBtn, box.transform) as GameObject).GetComponent<Button>();
                
                // The button's name holds its number, and both the click handler and the enable
                // check parse it back from the name, so renaming a button breaks both. For
                // example, with value 3 and five buttons, buttons 1 to 3 are interactable and 4
                // and 5 are not.
                btn.name = i.ToString();
                btn.onClick.AddListener(()=> {
                    onAdventureClick.Invoke(int.Parse(btn.name));
                });
                btn.GetComponentInChildren<Text>().text = i.ToString();
                btnList.Add(btn);
            }
            
        }

        foreach (var btn in btnList)
        {          
            btn.interactable = (int.Parse(btn.name) <=value);
        }
        
    }

	void Update () {
		
	}
	
}
