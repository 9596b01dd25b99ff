using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class StorePanel : BasePanel
{
    public Button exitBtn;

    public StorePlane storePlane;
    public StoreSkillPlane storeSkillPlane;
    // Start is called before the first frame update
    void Start()
    {
       

        exitBtn.onClick.AddListener(()=> {
            // This only deactivates the object, so BasePanel.ClosePanel does not run on exit.
            gameObject.SetActive(false);
        });
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
