using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 单张的图案
/// </summary>
public class LuckDrawData : MonoBehaviour
{
    /// <summary>
    /// One tile of the roll; LuckDraw sets its colour and label.
    /// </summary>
    public Image image;
    public Text text;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
