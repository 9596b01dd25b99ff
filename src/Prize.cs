/*
 * Collectible gold pickup that ends itself, raising onDead and then Kill, when a Ball hits it or
 * its countdown runs out.
 */
using System.Collections;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
public class Prize : GameProp
{
    public class PrizeEvent : UnityEvent{}
    public PrizeEvent onDead { get; set; } = new PrizeEvent();
    private int _gold = 5;
    public int gold {
        get { return _gold; }
        // Needs a Text component in its children; setting 5 shows "+5".
        set { _gold = value; GetComponentInChildren<Text>().text = "+" + _gold; }
    }
    private int _time;
    protected override void OnCollisionEnter2D(Collision2D collider) {
        base.OnCollisionEnter2D(collider);
        if (collider.gameObject.GetComponent<Ball>()) {
            Dead();
        }
    }
    public void Dead() {
        onDead.Invoke();
        Kill();
    }
    protected override void Start() { }
    public int time {
        set {
            _time = value;
            // Each assignment starts another countdown coroutine; with time 3, Dead runs after
            // about three one-second waits.
            StartCoroutine(RemainingTimeHandle());
        }
    }
    private IEnumerator RemainingTimeHandle() {
        while (_time >= 0) {
            yield return new WaitForSeconds(1);
            --_time;
            if (_time <= 0) {
                Dead();
            }
        }
    }
    protected override void FixedUpdate() { }
}
