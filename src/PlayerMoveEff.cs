/*
 * Per-cell component that plays a jump effect when a player reaches the cell. Start finds the
 * Trigger child and loads the effect prefab. ReachThis then spawns the effect once under that
 * child, raised by 0.01, and plays the move sound. Later calls do nothing while MoveEff exists,
 * and they also do nothing if the prefab failed to load.
 */
using UnityEngine;
public class PlayerMoveEff:MonoBehaviour
{   
    private GameObject MoveEff;
    private GameObject MoveEffPre;
    public Transform MoveEffRoot;
    public bool IsInThisCeil;
    /** * * 渲染时间 * */
    private float DurationTime =0.1f;
    private float currentTime;
    void Start()
    {
        MoveEffRoot = transform.FindChild("Trigger");
        MoveEffPre=Resources.Load("Prefabs_Effects/FX_jump_guanshu") as GameObject;
      
    }
    public void ReachThis(string playercolor,Texture tex)
    {
        if(MoveEffPre&&MoveEff==null)
        {
            MoveEff=Instantiate(MoveEffPre) as GameObject;
            MoveEff.transform.parent=MoveEffRoot;
            // The small upward offset lifts the effect just above the cell's surface.
            MoveEff.transform.localPosition=Vector3.zero+new Vector3(0,0.01f,0);
            MoveEff.transform.localRotation = Quaternion.identity;
            MoveEff.transform.localScale = Vector3.one;
            PlaySoundManager.PlaySoundOneShot("sys_move");
        }
    }
   
}
