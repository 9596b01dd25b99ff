using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This panel only holds a text field for damage output.
/// </summary>
public class DpsPanel : BasePanel
{
    public Text text;
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
