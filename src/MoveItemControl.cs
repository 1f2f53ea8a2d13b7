/*
 * Runs the three-card map carousel. It holds the left, center and right MoveItem and turns
 * horizontal swipes or card clicks into MoveLeft or MoveRight; each move sends all three cards to
 * new slots and raises the depth of the card moving to the center. That card's map name is written
 * to ChooseGameTypeModule and its mode to GameModule. A cooldown blocks a new move until the
 * previous tweens and slot updates are done.
 */
using UnityEngine;
using System.Collections;

public class MoveItemControl : MonoBehaviour {
    public MoveItem   ItemL;
    public MoveItem   ItemR;
    public MoveItem   ItemC;
    public float DragLength = 20f;
    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
 
    private  Vector3  TouchStart;
    private  Vector3  TouchEnd;  

    private bool      CanMove = true;

    public float DurationTime = 0.2f;

    public int depthHigh = 10;
    public int depthLow = 9;
	// Use this for initialization
	void Start () 
	{
        // With a panel depth of 5, the side cards get 5 and the center card gets 6; a result of 0
        // keeps the defaults of 9 and 10.
        if (UISystem.Instance.ChooseGameTypeUI.GetUIPanelDepth() != 0)
        {
            depthLow = UISystem.Instance.ChooseGameTypeUI.GetUIPanelDepth();
            depthHigh = UISystem.Instance.ChooseGameTypeUI.GetUIPanelDepth() + 1;
        }
      
        // With no center card, the depths and the starting map are not applied.
        if (ItemC == null) 
		{
			return;
		}
        ItemL.mPanel.depth = depthLow;
        ItemC.mPanel.depth = depthHigh;
        ItemR.mPanel.depth = depthLow;
        Singleton<ChooseGameTypeModule>.Instance.MainGameMap = ItemC.MapName;
    }
    // Update is called once per frame
    void Update()
    {
        if (UICamera.lastHit.collider == null) return;
        // Swipes count only while the last UI hit is this object or one of Item1 to Item3.
        if (UICamera.lastHit.collider.gameObject == this.gameObject
            || UICamera.lastHit.collider.gameObject == Item1
            || UICamera.lastHit.collider.gameObject == Item2
            || UICamera.lastHit.collider.gameObject == Item3)
        {


            if (Input.GetMouseButtonDown(0))
            {
                TouchStart = Input.mousePosition;
            }
            if (Input.GetMouseButtonUp(0))//通俗理解：Input.GetMouseButtonUp(0)相当于Input.GetTouch()的TouchPhase.Ended
            {
                TouchEnd = Input.mousePosition;
                // The difference is in screen pixels. A press at x 100 released at x 130 gives 30,
                // which is above the default 20, so MoveRight runs; a difference between -20 and
                // 20 does nothing.
                if (TouchEnd.x - TouchStart.x > DragLength)
                {
                    MoveRight();
                }
                if (TouchEnd.x - TouchStart.x < -DragLength)
                {
                    MoveLeft();
                }
            }
        }else if(Input.GetMouseButtonUp(0))//实时清空点击，防止在非规定的区域拖动
        {
            TouchStart = Vector3.zero;
            TouchEnd = Vector3.zero;
        }
    }
    #region  向左侧移动
    /// <summary>
    /// 移动
    /// </summary>
    public void  MoveLeft()
    {
        if (!CanMove)
        {
            return;
        }
        // CanMove is cleared before moving, so a second swipe or click during the tweens returns
        // at once.
        CanMove = false;
        ItemL.mPanel.depth = depthLow;
        ItemR.mPanel.depth = depthHigh;
        ItemC.mPanel.depth = depthLow;
        ItemL.MoveToDestPosition(ItemPosition.Right);
        ItemR.MoveToDestPosition(ItemPosition.Center);
        ItemC.MoveToDestPosition(ItemPosition.Left);
        // ItemR still holds the old right card here, because slots are reassigned only after the
        // tween; that card is the one moving to the center.
        Singleton<ChooseGameTypeModule>.Instance.MainGameMap = ItemR.MapName;
        Singleton<GameModule>.Instance.CurrentMode = ItemR.mode;
       
        StartCoroutine(MoveCoolDown());
	}
    #endregion

    #region 向右侧移动
    public void MoveRight()
    {
        if (!CanMove)
        {
            return;
        }
        CanMove = false;
        ItemL.mPanel.depth = depthHigh;
        ItemR.mPanel.depth = depthLow;
        ItemC.mPanel.depth = depthLow;
        ItemL.MoveToDestPosition(ItemPosition.Center);
        ItemR.MoveToDestPosition(ItemPosition.Left);
        ItemC.MoveToDestPosition(ItemPosition.Right);
        Singleton<ChooseGameTypeModule>.Instance.MainGameMap = ItemL.MapName;
        Singleton<GameModule>.Instance.CurrentMode = ItemL.mode;

        StartCoroutine(MoveCoolDown());
        
    }
    #endregion

    private IEnumerator MoveCoolDown()
    {
        yield return new WaitForSeconds(DurationTime + 0.1f);
        CanMove = true;
    }
}
