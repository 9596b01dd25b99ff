/*
 * Guide overlay with two step objects; its Start and Update are empty.
 */
using UnityEngine;

public class Guide2 : BaseGuide
{
    public GameObject step1;
    public GameObject step2;
    
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
