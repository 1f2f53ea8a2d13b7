/*
 * Shows one notice image: SetInfo stores the data, shows a loading overlay and asks the notice
 * file manager for the texture, and SetTexture, passed as the callback, hides the overlay and
 * displays it.
 */
using UnityEngine;
public class NoticeItem : MonoBehaviour {
    public UITexture Texture;
    public GameObject Loadingpage;
    private UpdateNoticeFileData _data;
    public UpdateNoticeFileData mNoticeFileData {
        get { return _data; }
    }

    public void Initialize() {
        Loadingpage = gameObject.transform.FindChild("Loading").gameObject;
        Texture = gameObject.transform.FindChild("Texture").GetComponent<UITexture>();
    }

    public void SetInfo(UpdateNoticeFileData vData) {
        // Child lookups run on every SetInfo, so items need no separate Initialize call.
        Initialize();
        _data = vData;
        Loadingpage.SetActive(true);
        MonoSingleton<UpLoadNoticeFileManager>.Instance.LoadNoticeOrEventsTex(vData.TextureName, SetTexture);
    }

    public void SetTexture(Texture2D tex) {
        Loadingpage.SetActive(false);
        Texture.mainTexture = tex;
    }
}
