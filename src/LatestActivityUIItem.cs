/*
 * Shows one notice or event image: SetInfo binds the child objects, stores the data, shows the
 * loading overlay and requests the texture named in the data, passing SetTexture, which hides the
 * overlay and displays whatever texture it receives.
 */
using UnityEngine;

public class LatestActivityUIItem : MonoBehaviour
{
    public GameObject Loadingpage;
    public UITexture BackgroundTex;
    private UpdateNoticeFileData _data;

    public UpdateNoticeFileData mAvtiveFileData
    {
        get
        {
            return this._data;
        }
    }

    public void Initialize()
    {
        this.Loadingpage = this.gameObject.transform.FindChild("loading").gameObject;
        this.BackgroundTex = this.gameObject.transform.FindChild("backgroundIcon").gameObject.GetComponent<UITexture>();
    }

    public void SetInfo(UpdateNoticeFileData vDta)
    {
        // Called on every SetInfo, so the children are found again before the overlay is used.
        Initialize();
        this._data = vDta;

        Loadingpage.SetActive(true);

        MonoSingleton<UpLoadNoticeFileManager>.Instance.LoadNoticeOrEventsTex(vDta.TextureName, new UpLoadNoticeFileManager.GetTex(this.SetTexture));
    }

    public void SetTexture(Texture2D tex)
    {
        Loadingpage.SetActive(false);

        BackgroundTex.mainTexture = tex;
    }

    public void Unitialize()
    {

    }
}
