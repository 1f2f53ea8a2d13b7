using UnityEngine;
using System.Collections;

/// <summary>
/// Hides its object DurationTime seconds after each enable.
/// </summary>
public class DisActiveSelf : MonoBehaviour
{
    public float DurationTime = 3.0f;
    private bool _disActive = false;


    void OnEnable()
    {
        _disActive = false;
        StartCoroutine(Setfalse());
    }

    private IEnumerator Setfalse()
    {
        // Set at coroutine start, so DisActive only restarts the delay when no hide is pending.
        _disActive = true;

        yield return new WaitForSeconds(DurationTime);
        gameObject.SetActive(false);
    }

    public void DisActive()
    {
        if (_disActive == false && gameObject.activeSelf)
        {
            // Stops the pending hide so two coroutines never race to hide the object.
            StopAllCoroutines();
            StartCoroutine(Setfalse());
        }
    }

}
