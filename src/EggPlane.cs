/*
 * Links four Egg widgets to PlayerManager. Each button calls OpenEgg with its egg number from 1 to
 * 4, and each count-change event refreshes the matching egg. The counts are also applied once in
 * Awake, so the eggs are correct before any change event arrives.
 */
using UnityEngine;

public class EggPlane : MonoBehaviour
{
    PlayerManager pm;
    public Egg egg1;
    public Egg egg2;
    public Egg egg3;
    public Egg egg4;
    void Awake()
    {

        pm = Singleton<PlayerManager>.Instance;

        egg1.btn.onClick.AddListener(()=> {OpenEgg(1);});
        egg2.btn.onClick.AddListener(() => { OpenEgg(2); });
        egg3.btn.onClick.AddListener(()=> {OpenEgg(3);});
        egg4.btn.onClick.AddListener(() => { OpenEgg(4); });

        

        pm.onEgg1Change.AddListener(() =>{egg1.SetCount(pm.egg1);});
        pm.onEgg2Change.AddListener(() => { egg2.SetCount(pm.egg2); });
        pm.onEgg3Change.AddListener(() => { egg3.SetCount(pm.egg3); });
        pm.onEgg4Change.AddListener(() => { egg4.SetCount(pm.egg4); });

        egg1.SetCount(pm.egg1);
        egg2.SetCount(pm.egg2);
        egg3.SetCount(pm.egg3);
        egg4.SetCount(pm.egg4);

    }

    void OpenEgg(int value)
    {
        pm.OpenEgg(value);
    }

    void Update()
    {
        
    }
}
