/*
 * An empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class Pe : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
