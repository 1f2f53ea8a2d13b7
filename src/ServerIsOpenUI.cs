/*
 * Looks up the ServerIsOpenUI object under the UI camera panel, caches its panel and Texture1
 * texture, and shows or hides it; Initialize must run before SetVisible.
 */
using UnityEngine;

public class ServerIsOpenUI
{
	public static string UIName = "ServerIsOpenUI";

	public void Initialize()
	{
		this._uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/ServerIsOpenUI");
		this.ServerIsOpenUIUIPanel = this._uiRoot.GetComponent<UIPanel>();
		this.Texture1UITexture = this._uiRoot.transform.FindChild("Texture1").gameObject.GetComponent<UITexture>();
	}

	public void Uninitialize()
	{
	}

	public void SetVisible(bool isVisible)
	{
		this._uiRoot.SetActive(isVisible);
	}

	public GameObject _uiRoot;

	public UIPanel ServerIsOpenUIUIPanel;

	public UITexture Texture1UITexture;
}
