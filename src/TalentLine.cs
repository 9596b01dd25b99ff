using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Line from a talent node to the next one; lit once that node is learned.
/// </summary>
public class TalentLine : MonoBehaviour
{
    public TalentImage talentImage;
    public Image lineImage;
    public Color openColor = Color.white;
    public Color closeColor = Color.gray;

    public void UpdateData()
    {
        lineImage.color = talentImage.level > 0 ? openColor : closeColor;
    }
}
