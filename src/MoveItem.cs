/*
 * One card in a three-card map carousel. At Awake it registers itself in the left, center or right
 * slot of the parent MoveItemControl according to MyPosition and takes that slot's panel depth.
 * Later moves tween its position and scale and then register it in its new slot. Side cards sit at
 * x -250 or 250 at 0.7 scale, and the center card sits at the origin at full scale.
 */
using UnityEngine;
using System.Collections;

public class MoveItem : MonoBehaviour 
{
	private Vector3 LeftPosition;
	private Vector3 RightPosition;
	private Vector3 CenterPosition;
	private Vector3 BackScale;
	private Vector3 FrontScale;
    public int MapID;
    /// <summary>
    /// The current slot; it changes only when SetItemPosition finishes, not when a move starts.
    /// </summary>
    public ItemPosition MyPosition;

    public UIPanel mPanel;
    private MoveItemControl moveControl;
    public int mode;
    public string MapName;
    void Awake()
    {
        moveControl = transform.parent.GetComponent<MoveItemControl>();
        mPanel = GetComponent<UIPanel>();
        if (MyPosition == ItemPosition.Center)
        {
            moveControl.ItemC = this;
            // Uses the control's default depths here; MoveItemControl.Start later overwrites them
            // from the selection screen's panel depth.
            mPanel.depth = moveControl.depthHigh;//试图的深度
        }
        else if (MyPosition == ItemPosition.Left)
        {
            moveControl.ItemL = this;
            mPanel.depth = moveControl.depthLow;
        }
        else if (MyPosition == ItemPosition.Right)
        {
            moveControl.ItemR = this;
            mPanel.depth = moveControl.depthLow;
        }

        LeftPosition = new Vector3(-250f, 0, 0);
        RightPosition = new Vector3(250f, 0, 0);
        CenterPosition = new Vector3(0, 0, 0);
        BackScale = new Vector3(0.7f, 0.7f, 1);
        FrontScale = Vector3.one;
    }

   

    void OnClick()
    {
        // Clicking a side card brings it to the center: the right card moves the row left and the
        // left card moves it right. The center card does nothing.
        if(MyPosition == ItemPosition.Right)
        {
            moveControl.MoveLeft();
        }
        else if(MyPosition == ItemPosition.Left)
        {
            moveControl.MoveRight();
        }
    }
    #region 移动

	public void MoveToDestPosition(ItemPosition ps)
	{
		switch(ps)
		{
		case ItemPosition.Left:
            TweenPosition.Begin (gameObject, moveControl.DurationTime, LeftPosition);
            TweenScale.Begin(gameObject, moveControl.DurationTime, BackScale);
            StartCoroutine(SetItemPosition(ItemPosition.Left));
			break;
		case ItemPosition.Right:
            TweenPosition.Begin(gameObject, moveControl.DurationTime, RightPosition);
            TweenScale.Begin(gameObject, moveControl.DurationTime, BackScale);
            StartCoroutine(SetItemPosition(ItemPosition.Right));
			break;
		case ItemPosition.Center:
            TweenPosition.Begin(gameObject, moveControl.DurationTime, CenterPosition);
            TweenScale.Begin(gameObject, moveControl.DurationTime, FrontScale);
            StartCoroutine(SetItemPosition(ItemPosition.Center));
			break;
		}
	}

    private IEnumerator SetItemPosition(ItemPosition ps)
    {
        // With the default DurationTime of 0.2, the slot update comes after 0.1 s, before the
        // control's 0.3 s cooldown ends, so the next move sees the new slots.
        yield return new WaitForSeconds(moveControl.DurationTime - 0.1f);
        switch (ps)
        {
            case ItemPosition.Left:
                MyPosition = ItemPosition.Left;
                moveControl.ItemL = this;
                break;
            case ItemPosition.Right:
                MyPosition = ItemPosition.Right;
                moveControl.ItemR = this;
                break;
            case ItemPosition.Center:
                MyPosition = ItemPosition.Center;
                moveControl.ItemC = this;
                break;
            default:
                break;
        }
    }

    #endregion
}
