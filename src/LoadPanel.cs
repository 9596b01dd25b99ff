using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using LanlaVan.Effect;
using LanlaVan.Utils;

public class LoadPanel : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
