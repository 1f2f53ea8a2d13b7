/*
 * Counts down six seconds of real time and then removes the bubble. Start and SetInfo restart the
 * timer. When it runs out, Update destroys the object and hides its parent. SetInfo with null or
 * empty text destroys the object at once.
 */
using UnityEngine;

public class BubbleChart : MonoBehaviour
{
    public UISprite mBG;
    public float mSpeed = 0.02f;
    bool isbegin;
    float variable;
    float _Currenttime;
    float _Showtime = 6;
    UILabel[] text;
    UISprite[] face;

    void Start()
    {
        isbegin = true;
        _Currenttime = Time.realtimeSinceStartup;
    }

    public void SetInfo(string str, bool isfadedown = false)
    {
        if (string.IsNullOrEmpty(str))
        {
            Destroy(this.gameObject);
            return;
        }
        isbegin = true;
        _Currenttime = Time.realtimeSinceStartup;
    }

    void Update()
    {
        if (isbegin)
        {
            // Time.realtimeSinceStartup ignores Time.timeScale, so a paused game does not stop the
            // countdown.
            if (Time.realtimeSinceStartup - _Currenttime >= _Showtime)
            {
                Destroy(this.gameObject);
                isbegin = false;
                this.gameObject.transform.parent.gameObject.SetActive(false);
            }
        }
    }
}
