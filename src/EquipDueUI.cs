/*
 * Holds the expired-equipment dialog's widgets, looked up under a fixed scene path by Initialize;
 * every field is null until it runs. InfoView supplies both a UIPanel and a UIScrollView.
 * Uninitialize does nothing.
 */
using UnityEngine;

public class EquipDueUI
{
	public GameObject _uiRoot;
	public UIPanel EquipDueUIUIPanel;
	public UIButton ConfirmBtnUIButton;
	public UIButton GotoStoreBtnUIButton;
	public UIPanel InfoViewUIPanel;
	public UIScrollView InfoViewUIScrollView;
	public UIGrid GridUIGrid;
	public UILabel InfoTextUILabel;

	public static string UIName = "EquipDueUI";
	public void Initialize ()
	{
		// GameObject.Find returns null when the path is missing or inactive, and the next line
		// then throws.
		_uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/EquipDueUI");
		EquipDueUIUIPanel = _uiRoot.GetComponent<UIPanel>();
		ConfirmBtnUIButton = _uiRoot.transform.FindChild("ConfirmBtn").gameObject.GetComponent<UIButton>();
		GotoStoreBtnUIButton = _uiRoot.transform.FindChild("GotoStoreBtn").gameObject.GetComponent<UIButton>();
		InfoViewUIPanel = _uiRoot.transform.FindChild("InfoView").gameObject.GetComponent<UIPanel>();
		InfoViewUIScrollView = _uiRoot.transform.FindChild("InfoView").gameObject.GetComponent<UIScrollView>();
		GridUIGrid = _uiRoot.transform.FindChild("InfoView/Grid").gameObject.GetComponent<UIGrid>();
		InfoTextUILabel = _uiRoot.transform.FindChild("InfoText").gameObject.GetComponent<UILabel>();
	}

	public void Uninitialize ()
	{
	}
}
