/*
 * Counts down from 10 once a second while enabled, showing each value, and hides itself on
 * reaching 0. Disabling resets the count, so the next enable starts at 10 again. The buttons raise
 * onCancel and onEnter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class PrizePanel : MonoBehaviour
{
    public class PrizePanelEvent : UnityEvent { }

    public PrizePanelEvent onCancel { get; set; } = new PrizePanelEvent();

    public PrizePanelEvent onEnter { get; set; } = new PrizePanelEvent();

    public Button cancelBtn;
    public Button enterBtn;

    public Text time;

    private int _time = 10;

    void Start()
    {
        cancelBtn.onClick.AddListener(() => {
            onCancel.Invoke();
        });
        enterBtn.onClick.AddListener(() => {
            onEnter.Invoke();
        });
    }

    void OnEnable()
    {
        StartCoroutine(TimeHandle());
    }
    void OnDisable()
    {
        _time = 10;
        time.text = _time.ToString();
    }

    IEnumerator TimeHandle()
    {
        // After ten one-second ticks _time reaches 0 and the panel deactivates itself, which ends
        // the coroutine.
        while (_time >= 0)
        {
            yield return new WaitForSeconds(1);
            _time--;
            time.text = _time.ToString();
            if (_time <= 0)
            {
                gameObject.SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
