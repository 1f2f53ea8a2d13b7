/*
 * Sets a slot's icon from an avatar ID: SetInfo looks up the icon name in the avatar config and
 * loads it from avatarICON/.
 */
using UnityEngine;
using telnorix.proto.msg;

public class EquipItem : MonoBehaviour {

    public UITexture propIcon;

    public void SetInfo(uint avaID)
    {
        propIcon = gameObject.transform.FindChild("PropIcon").GetComponent<UITexture>();
        var icon = Boot.Instance.AvatarConfigDate.GetAvatarDate((int)avaID).Icon;
        propIcon.mainTexture = (Texture)(ResourceLoadManager.Instance.GetResources(@"avatarICON/" + icon, true) as Texture2D);
    }
}
