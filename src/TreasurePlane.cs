/*
 * Shows a treasure panel with five tabbed content boxes and an exit button that hides the panel.
 * Each toggle, when switched on, shows its own box's container and hides the other four. Each
 * container is the box's grandparent in the hierarchy. SetId empties all five boxes before reading
 * the data for the given id from TreasureManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class TreasurePlane : MonoBehaviour
{
    public Button exitBtn;
    public Text nameText;
    public Toggle toggleAbility;
    public Toggle toggleArtifact;
    public Toggle toggleEyes;
    public Toggle toggleCard;
    public Toggle togglePet;
    public Transform boxAbility;
    public Transform boxArtifact;
    public Transform boxEyes;
    public Transform boxCard;
    public Transform boxPet;
    public PetPropertyBox petBox;
    public SkillCard skillCard;

    void Start()
    {
        exitBtn.onClick.AddListener(() =>
        {
            gameObject.SetActive(false);
        });

        // Only a change to true acts. The toggle that turns off leaves the work to the toggle that
        // turns on.
        toggleAbility.onValueChanged.AddListener((value) =>
        {
            if (value)
            {
                Show(boxAbility);
            }
        });
        toggleArtifact.onValueChanged.AddListener((value) =>
        {
            if (value)
            {
                Show(boxArtifact);
            }
        });
        toggleEyes.onValueChanged.AddListener((value) =>
        {
            if (value)
            {
                Show(boxEyes);
            }
        });
        toggleCard.onValueChanged.AddListener((value) =>
        {
            if (value)
            {
                Show(boxCard);
            }
        });
        togglePet.onValueChanged.AddListener((value) =>
        {
            if (value)
            {
                Show(boxPet);
            }
        });
    }

    /// <summary>
    /// Hides all five containers first and then shows the requested one, so it works even though g
    /// is one of the five. Each box must have a parent and a grandparent.
    /// </summary>
    void Show(Transform g)
    {
        boxAbility.parent.parent.gameObject.SetActive(false);
        boxArtifact.parent.parent.gameObject.SetActive(false);
        boxEyes.parent.parent.gameObject.SetActive(false);
        boxCard.parent.parent.gameObject.SetActive(false);
        boxPet.parent.parent.gameObject.SetActive(false);

        g.parent.parent.gameObject.SetActive(true);
    }

    public void SetId(string id)
    {
        // Clears every tab, including tabs that are not visible, so no content from an earlier id
        // remains.
        boxAbility.RemoveAll();
        boxArtifact.RemoveAll();
        boxEyes.RemoveAll();
        boxCard.RemoveAll();
        boxPet.RemoveAll();

        TreasureManager.Instance.GetData(id); 
    }
}
