/*
 * Panel holding the two guide objects; its Start and Update are empty.
 */
using UnityEngine;

public class NoviceGuidePanel : BasePanel
{
    public Guide1 guide1;
    public Guide2 guide2;
    
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
