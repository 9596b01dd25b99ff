/*
 * Hides its object after a delay and then removes itself, so it can be added again for the next
 * use.
 */
using UnityEngine;
class DelayDestroyToPools : MonoBehaviour {
    public void DO(float time) {
        Invoke("DestroyHandle", time);
    }

    private void DestroyHandle() {
        gameObject.SetActive(false);
        Destroy(this);
    }
}
