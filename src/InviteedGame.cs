/*
 * Shows a room invitation popup from one inviter, whose accept and refuse buttons answer through
 * RoomModule and then close it. The popup also closes after 30 seconds or once the game state is
 * entered. A static map keyed by inviter account holds one popup per inviter: a newer popup
 * destroys the older one and takes its place. accid, Invitename, _gender, _difficulty and _roomId
 * must be set before Start runs.
 */
using UnityEngine;
using System.Collections.Generic;
using telnorix.proto.msg;
using Assets.Script.Common.StateMachine;
using Assets.Script.Common;
public class InviteedGame : MonoBehaviour
{
    private UIButton Refuse;
    private UIButton Accept;
    private UILabel InviteName;
    /// <summary>
    /// Answer codes passed to AnswerInvitationQuset: 0 for refuse, 1 for accept.
    /// </summary>
    private int _refuse =0;
    private int _accept =1;
    private float _countdowntime = 30f;    
    public string Invitename;
    public UITexture FriendIcon;
    public uint _gender;
    public uint _difficulty;
    public uint _roomId;    
    public uint accid;
    public static Dictionary<uint, GameObject> InvitedTipsDictionary = new Dictionary<uint, GameObject>();
    
    void Start()
    {
        Refuse = transform.FindChild("inviteedTips/Refuse").GetComponent<UIButton>();
        Accept = transform.FindChild("inviteedTips/Comfirm").GetComponent<UIButton>();
        InviteName = transform.FindChild("inviteedTips/RoleName").GetComponent<UILabel>();
        FriendIcon = transform.FindChild("inviteedTips/RoleIcon/Icon").GetComponent<UITexture>();
        UIEventListener.Get(Refuse.gameObject).onClick = RefuseInvite;
        UIEventListener.Get(Accept.gameObject).onClick = AcceptInvite;
        InviteName.text = Invitename;

        // SetOneHeadTex is the load callback and falls back to a default picture by _gender.
        MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(accid.ToString(), SetOneHeadTex, string.Empty);
        UpdateInvitedTips();
    }
    private void RefuseInvite(GameObject button)
    {        
        Singleton<RoomModule>.Instance.Roomnetwork.AnswerInvitationQuset(_refuse, accid, _difficulty, _roomId);
        Destroy(gameObject);
    }
    private void AcceptInvite(GameObject button)
    {       
        Singleton<RoomModule>.Instance.Roomnetwork.AnswerInvitationQuset(_accept, accid, _difficulty, _roomId);
        Destroy(gameObject);
    }
    void Update()
    {
        // Counts down by frame time; the popup is destroyed when it reaches 0 or as soon as the
        // current FSM state is the game state.
        _countdowntime -= Time.deltaTime;
        if (_countdowntime <= 0 || MonoSingleton<Boot>.Instance.StateMachine.CurrentState() == MonoSingleton<Boot>.Instance.GetFSM().FindState(GameState.StateName))
        {
            Destroy(gameObject);
        }
  
    }
    public void SetOneHeadTex(Texture2D vTex)
    {
        if (vTex == null)
        {
            if (_gender == 0)
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
            }
            else
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
            }
        }
            FriendIcon.mainTexture = vTex;
            FriendIcon.width = 68;
            FriendIcon.height = 68;
    }
    public void UpdateInvitedTips()
    {      
        // A second invite from the same inviter replaces the first: the old popup is destroyed and
        // this one takes its entry.
        if (!InvitedTipsDictionary.ContainsKey(accid))
        {            
            InvitedTipsDictionary.Add(accid, gameObject);           
        }
        else
        {                            
            GameObject oldInvitedTips;
            if (InvitedTipsDictionary.TryGetValue(accid,out oldInvitedTips))
            {                
                InvitedTipsDictionary.Remove(accid);                
                Destroy(oldInvitedTips);            
                InvitedTipsDictionary.Add(accid, gameObject);
                
            }            
        }
    } 
    void OnDestroy()
    {
        GameObject registeredTips;
        // Unity runs Destroy's OnDestroy later, after the new popup has registered, so the
        // identity check stops a replaced popup from removing its successor's entry.
        if (InvitedTipsDictionary.TryGetValue(accid, out registeredTips) && registeredTips == gameObject)
        {
            InvitedTipsDictionary.Remove(accid);
        }
    }
}
