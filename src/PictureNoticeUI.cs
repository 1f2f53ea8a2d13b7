/*
 * Holds references to the picture-notice panel's tip label, background, picture and close button,
 * which Initialize finds by fixed paths, and shows or hides the panel with SetVisible.
 */
using UnityEngine;

public class PictureNoticeUI
{

    public static string UIName = "PictureNoticeUI";

    public GameObject _uiRoot;

    public UILabel TipsUILabel;//提示Label
    public UISprite NoticeBGUISprite;//图片背景
    public UITexture NoticeTextureUITexture;//图片
    public UIButton CloseBtn;//关闭按钮

    public void Initialize()
    {
        // This is an absolute scene path, and GameObject.Find only finds active objects, so the
        // panel must be active when this runs.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/PictureNoticeUI");

        TipsUILabel = _uiRoot.transform.FindChild("Tips").gameObject.GetComponent<UILabel>();
        NoticeBGUISprite = _uiRoot.transform.FindChild("NoticeBG").gameObject.GetComponent<UISprite>();
        NoticeTextureUITexture = _uiRoot.transform.FindChild("NoticeTexture").gameObject.GetComponent<UITexture>();
        CloseBtn = _uiRoot.transform.FindChild("Close").gameObject.GetComponent<UIButton>();
    }

    public void Uninitialize()
    {
    }

    public void SetVisible(bool isVisible)
    {
        _uiRoot.SetActive(isVisible);
    }
}
