/*
 * Drains the UISlider on this object from full to empty over MaxTime seconds, then deactivates the
 * object once CurrentTime drops below zero.
 */
using UnityEngine;

public class PlayerTurnCountDown : MonoBehaviour
{
    UISlider countdown;

    public float MaxTime = 10;
    public float CurrentTime = 10;

    // Use this for initialization
    void Start()
    {
        countdown = this.gameObject.GetComponent<UISlider>();
    }

    // Update is called once per frame
    void Update()
    {
        if (CurrentTime >= 0)
        {
            CurrentTime -= Time.deltaTime;
            countdown.value = CurrentTime / MaxTime;
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }
}
