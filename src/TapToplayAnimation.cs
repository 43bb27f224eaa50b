/*
 * Pulses the sprite's alpha: an iTween ping-pong tween from 1 to 0.3 calls ChangeValue on each
 * update.
 */
using UnityEngine;

public class TapToplayAnimation : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;

    private void Start() {
        spriteRenderer = GetComponent<SpriteRenderer>();
        iTween.ValueTo(gameObject, iTween.Hash("from", 1, "to", 0.3f, "time", 1f, "onupdate", "ChangeValue", "looptype", iTween.LoopType.pingPong));
    }

    void ChangeValue(float value) {
        // RGB is set to white, replacing any tint.
        spriteRenderer.color = new Color(1, 1, 1, value);
    }
}
