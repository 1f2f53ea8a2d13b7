/*
 * Arrow button for the map carousel: a NextOrPre of 0 calls MoveRight on the parent's
 * MoveItemControl, and any other value calls MoveLeft.
 */
using UnityEngine;

public class OnClickChangeMap : MonoBehaviour
{
    public int NextOrPre;
    public MoveItemControl MoveItemControler;
    void Start()
    {
        MoveItemControler = transform.parent.GetComponent<MoveItemControl>();
    }
    void OnClick()
    {
        if (NextOrPre == 0)
            MoveItemControler.MoveRight();
        else
            MoveItemControler.MoveLeft();
    }
}
