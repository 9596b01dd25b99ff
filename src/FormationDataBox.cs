/*
 * Shows one FormationData: name and skill fill the two texts, and the formation list colours the
 * FormationImage.
 */
using UnityEngine;
using UnityEngine.UI;

public class FormationDataBox : MonoBehaviour
{
    public FormationImage formationImage;
    public GameObject useImage;
    public Text nameText;
    public Text propertyText;

    public void SetData(FormationData data)
    {
        nameText.text = data.name;
        propertyText.text = data.skill;
        formationImage.Set(data.formation);
    }
}
