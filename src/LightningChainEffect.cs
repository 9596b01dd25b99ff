/*
 * Chain-lightning effect that jumps from body to body in the current mission, each time to the
 * nearest living body not yet in its hit list, and reports every hop through onHit. SetBody starts
 * the chain and arms a delayed hop, and the owner's per-frame Update waits lightningTime before
 * each StartLightning hop. bodyList, lastBody and lastBodyPoint are shared state that these steps
 * read and advance. onEnd is raised when curCount reaches maxCount, and also from Update once five
 * seconds have passed, on every call after that. Clear destroys the bolt object.
 */
using DigitalRuby.LightningBolt;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class LightningChainEffect
{
    public LightningChainEffectEvent onHit { get; set; } = new LightningChainEffectEvent();
    public LightningChainEffectEndEvent onEnd { get; set; } = new LightningChainEffectEndEvent();

    public Role ownRole;
    /// <summary>
    /// Hop counter passed to onHit as the index of the body being struck.
    /// </summary>
    public int curCount = 0;
    public int maxCount = 10;

    public string effectObj = Effect.Lightning;

    float lightningTime = 0.2f; //连击间隔
    Body lastBody;
    Vector3 lastBodyPoint;
    List<Body> bodyList;

    public LightningBoltScript lightning;

    /// <summary>
    /// Creates the bolt object under the scene's effect box and zeroes both its world and local
    /// position.
    /// </summary>
    public LightningChainEffect()
    {
        bodyList = new List<Body>();
        lightning = ObjectProp.Instantiate(effectObj, MonoSingleton<SceneManager>.Instance.effectBox, "").GetComponent<LightningBoltScript>();
        lightning.transform.position = Vector3.zero;
        lightning.transform.localPosition = Vector3.zero;
    }

    public void Clear()
    {
        if (lightning != null && lightning.gameObject != null)
            GameObject.Destroy(lightning.gameObject);
    }

    /// <summary>
    /// Sets maxCount from count, records the first body so it is never struck again, and fires
    /// onHit with index 0. With count 3, onHit gets indexes 0, 1 and 2, and onEnd follows the
    /// third. With count 1, onEnd fires right here. If no other body is found, nothing is armed,
    /// and only Update's timeout ends the chain.
    /// </summary>
    public void SetBody(Body body, int count)
    {
        if (body == null || bodyList == null) return;
        maxCount = count;
        lightning.StartPosition = body.effectPoint;
        bodyList.Add(body);
        lastBody = GetNearBody(body); //寻找最近的一个
        onHit.Invoke(body, curCount, this);
        if (lastBody)
        {
            lightning.EndPosition = lastBody.effectPoint;
            // The position is cached so the next hop can start from it even if this body is gone
            // by then.
            lastBodyPoint = lastBody.transform.localPosition;
            curCount++;
            if (curCount < maxCount)
            {
                lightningStart = true;
            }
            else
            {
                onEnd.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Starts the next hop from lastBody, or from the cached point when lastBody no longer tests
    /// true. If no candidate is left, the chain stops without raising onEnd.
    /// </summary>
    void StartLightning()
    {
        Body nextBody;
        if (lastBody)
        {
            lightning.StartPosition = lastBody.effectPoint;
            nextBody = GetNearBody(lastBody);
        }
        else
        {
            lightning.StartPosition = lastBodyPoint;
            // Like GetNearBody, this search skips dead and already hit bodies.
            nextBody = GetNearBodyForPoint(lastBodyPoint);
        }
        if (nextBody)
        {
            bodyList.Add(nextBody);
            lightning.EndPosition = nextBody.effectPoint;
            lastBody = nextBody;
            lastBodyPoint = lastBody.transform.localPosition;
            onHit.Invoke(nextBody, curCount, this);
            curCount++;
            if (curCount < maxCount)
            {
                lightningStart = true;
            }
            else
            {
                onEnd.Invoke(this);
            }
        }
    }

    /// <summary>
    /// Linear scan that skips cm itself, any body already in bodyList and dead bodies. It compares
    /// 2D local positions, so z is ignored, and ties keep the first body found. It returns null
    /// when nothing qualifies.
    /// </summary>
    Body GetNearBody(Body cm)
    {
        float mDistance = float.MaxValue;
        Body mB = null;
        foreach (Body b in MonoSingleton<MissionManager>.Instance.currentMission.bodyList)
        {
            bool isAdd = true;
            foreach (var body in bodyList)
            {
                if (b == body)
                {
                    isAdd = false;
                }
            }
            if (cm != b && isAdd)
                if (!b.isDead)
                {
                    float d = Vector2.Distance(b.transform.localPosition, cm.transform.localPosition);
                    if (d < mDistance)
                    {
                        mB = b;
                        mDistance = d;
                    }
                }
        }
        return mB;
    }

    Body GetNearBodyForPoint(Vector2 v)
    {
        float mDistance = float.MaxValue;
        Body mB = null;
        foreach (Body b in MonoSingleton<MissionManager>.Instance.currentMission.bodyList)
        {
            if (b.isDead || bodyList.Contains(b)) continue;
            float d = Vector2.Distance(b.transform.localPosition, v);
            if (d < mDistance)
            {
                mB = b;
                mDistance = d;
            }
        }
        return mB;
    }



    float dtime;
    float lightningCurrentTime;
    bool lightningStart;
    public void Update()
    {
        // dtime is never reset, so once it passes 5 seconds onEnd is invoked on every later Update
        // call.
        dtime += Time.deltaTime;
        if (dtime > 5)
        {
            onEnd.Invoke(this);
        }
        if (lightningStart)
        {
            lightningCurrentTime += Time.deltaTime;
            // The hop fires on the first frame after more than lightningTime (0.2 s) has passed
            // since it was armed, and the flag is cleared before StartLightning can set it again.
            if (lightningCurrentTime > lightningTime)
            {
                lightningCurrentTime = 0;
                lightningStart = false;
                StartLightning();
            }
        }
    }

    /// <summary>
    /// Event payload: the body struck, its hop index and the effect raising it.
    /// </summary>
    public class LightningChainEffectEvent : UnityEvent<Body, int, LightningChainEffect>
    {
    }
    public class LightningChainEffectEndEvent : UnityEvent<LightningChainEffect>
    {
    }
}
