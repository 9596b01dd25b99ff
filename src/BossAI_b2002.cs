using DG.Tweening;
using System.Numerics;
using UnityEngine;

public class BossAI_b2002 : BossAI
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
