/*
 * A buy-list entry whose number is its parent's name, which must parse as an integer. A click
 * deletes that entry and Avatarpart through FashionModule, then destroys the parent.
 */
using UnityEngine;

public class CheckBuyAvatarNo : MonoBehaviour {
	public int Num;
	private string path1;
	public string grilpath;
	public int Avatarpart;
	// Use this for initialization
	void Start () {
		Num=int.Parse(this.gameObject.transform.parent.gameObject.name);
		Singleton<UISystem>.Instance.FashionUI._ui.BuyListGrid.repositionNow = true;
	}
	void OnClick()
	{
		Singleton<FashionModule>.Instance.DeleItems(Num, Avatarpart);
		Destroy(this.gameObject.transform.parent.gameObject);
	}
}
