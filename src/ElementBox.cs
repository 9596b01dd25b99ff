using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Bars of the player's attack elements, each filled by its share of the whole.
/// </summary>
public class ElementBox : MonoBehaviour
{
    public Image physicalImage;
    public Image fireImage;
    public Image iceImage;
    public Image thunderImage;

    public void Refresh()
    {
        HurtElement element = Singleton<PlayerManager>.Instance.player.attackController.hurtElement;
        // sum is never 0, so an attack without elements shows empty bars.
        physicalImage.fillAmount = (float)element.physical / element.sum;
        fireImage.fillAmount = (float)element.fire / element.sum;
        iceImage.fillAmount = (float)element.ice / element.sum;
        thunderImage.fillAmount = (float)element.thunder / element.sum;
    }
}
