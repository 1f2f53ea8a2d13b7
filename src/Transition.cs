/*
 * Fades the sprite out over 0.35 s, then destroys its parent and clears LoadingModule's
 * IsTransition flag.
 */
using UnityEngine;

public class Transition : MonoBehaviour
{
    public UISprite current;
    float countdowntime = 0.35f;

    void Start()
    {
	    current = this.gameObject.GetComponent<UISprite>();
        current.color = new Color(1f, 1f, 1f, 1f);
    }

	// Update is called once per frame
	void Update () {
        countdowntime -= Time.deltaTime;
        // Color.Lerp clamps t to 0–1, so alpha equals countdowntime; the fade starts near 0.35,
        // not at the 1 set in Start.
        current.color = Color.Lerp(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), countdowntime);
        if (countdowntime <= 0f)
        {
            Destroy(gameObject.transform.parent.gameObject);
            Singleton<LoadingModule>.Instance.IsTransition = false;
        }
	}
}
