/*
 * Fades the alpha of this object's material _TintColor back and forth between minAlpha and
 * maxAlpha at alphaSpeed units per second, turning around once a bound is reached or passed.
 */
using UnityEngine;

public class AlphaChange : MonoBehaviour {

    public float alphaSpeed = 1f;
    public float maxAlpha   = 1f;
    public float minAlpha;

    private Material material;
    private Color color;
    private bool alphaUp;

    private void Start() {
        material = renderer.material;
        color = material.GetColor("_TintColor");
    }

    void Update() {
        // alphaUp starts false, so the fade first runs downward, and one frame's step may carry
        // alpha past a bound before it turns.
        if (alphaUp) {
            color.a = color.a + Time.deltaTime * alphaSpeed;
            if (color.a >= maxAlpha) {
                alphaUp = !alphaUp;
            }
            material.SetColor("_TintColor", color);
        } else {
            color.a = color.a - Time.deltaTime * alphaSpeed;
            if (color.a <= minAlpha) {
                alphaUp = !alphaUp;
            }
            material.SetColor("_TintColor", color);
        }
    }
}
