using UnityEngine;

public class MPBox:MonoBehaviour
{
    public RectTransform rect;
    public void SetProgress(float value)
    {
        // Bar width is value times 100, so a value of 0 to 1 gives 0 to 100 units.
        rect.SizeDeltaX(value * 100f);
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
