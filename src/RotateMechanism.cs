/*
 * Spins the child named Image about z by speed degrees each frame while isPlaying, regardless of
 * frame time.
 */
using UnityEngine;

public class RotateMechanism : BaseMechanism
{
    GameObject image;
    public float speed = 1;

    void Start()
    {
        image = transform.Find("Image").gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        if (!isPlaying) return;

        image.transform.Rotate(new Vector3(0, 0, speed));
    }
}
