using UnityEngine;

/// <summary>
/// Has no behaviour; it only marks the formation plane in the scene.
/// </summary>
public class FormationPlane : MonoBehaviour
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
