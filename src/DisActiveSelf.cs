using UnityEngine;
using System.Collections;

/// <summary>
/// Hides its object DurationTime seconds after each enable; DisActive restarts that delay once per enable.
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
        yield return new WaitForSeconds(DurationTime);
        gameObject.SetActive(false);
    }

    public void DisActive()
    {
        if (_disActive == false && gameObject.activeSelf)
        {
            // Set here, not by the hide OnEnable starts, so DisActive restarts the delay once per enable.
            _disActive = true;
            // Stops the pending hide so two coroutines never race to hide the object.
            StopAllCoroutines();
            StartCoroutine(Setfalse());
        }
    }

}
