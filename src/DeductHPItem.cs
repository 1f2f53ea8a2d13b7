/*
 * Shows an integer on the assigned label as its decimal text.
 */
using UnityEngine;

public class DeductHPItem :MonoBehaviour
{
    public UILabel numberLB;

    public void SetNumber(int number)
    {
        numberLB.text = number.ToString();
    }
}
