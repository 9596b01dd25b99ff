/*
 * Base for scene mechanisms whose Play and Pause set the isPlaying flag that subclasses check.
 */
using UnityEngine;
using DG.Tweening;

public class BaseMechanism : MonoBehaviour
{
    protected bool isPlaying = false;

    public virtual void Play()
    {
        isPlaying = true;
    }

    public virtual void Pause()
    {
        isPlaying = false;
    }
}
