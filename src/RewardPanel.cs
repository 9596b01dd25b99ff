using UnityEngine;

/// <summary>
/// Has no behaviour yet beyond the component.
/// </summary>
public class RewardPanel : MonoBehaviour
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
