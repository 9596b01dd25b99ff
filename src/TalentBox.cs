using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Talent box component with no behaviour yet.
/// </summary>
public class TalentBox : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
