/*
 * Caches references to the friend screen's widgets so other code can use them without searching
 * the scene again. Initialize must run before any field is read, because until then every field is
 * null. It finds the screen root by one absolute scene path. Each widget is then looked up by a
 * path relative to that root, so renaming or moving a node in the hierarchy breaks the matching
 * lookup.
 */
using UnityEngine;

public class FriendUI
{
    public GameObject _uiRoot;
    public static string UIName { get { return typeof(FriendUI).Name; } }

    public GameObject MyFriendItems;
    public GameObject AddFriendItems;

    public UIButton _btnRetuen;
    public UIToggle showAddFriend;
    public UIToggle showMyFriend;
    public UIButton AddFriend;
    public UIButton MyFriend;
    public UIButton Friendnearby;
    public UIToggle MyFriendToggle;

    public GameObject addFriend;
    public GameObject myFriend;
    public UIGrid addFriendUIGrid;
    public UIGrid myFriendUIGrid;
    public UIScrollView MyFriendDrag;
    public UIScrollView AddFriendDrag;

    public UIInput input;
    public UIButton sortBySex;
    public UIButton search;
    public UIButton refresh;

    public UISprite sortBySexSprite;

    public void Initialize()
    {
        // GameObject.Find only returns active objects, so if the panel is inactive or missing this
        // yields null and the next line throws.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/FriendUI");

        _btnRetuen = _uiRoot.transform.FindChild("FriendUI/Back").GetComponent<UIButton>();
        showAddFriend = _uiRoot.transform.FindChild("FriendUI/Toggle/AddFriend").GetComponent<UIToggle>();
        showMyFriend = _uiRoot.transform.FindChild("FriendUI/Toggle/MyFriend").GetComponent<UIToggle>();

        // The same nodes used for showAddFriend and showMyFriend supply these buttons, so each tab
        // has both a toggle field and a button field.
        AddFriend = _uiRoot.transform.FindChild("FriendUI/Toggle/AddFriend").GetComponent<UIButton>();
        MyFriend = _uiRoot.transform.FindChild("FriendUI/Toggle/MyFriend").GetComponent<UIButton>();
        Friendnearby = _uiRoot.transform.FindChild("FriendUI/Toggle/FriendNearby").GetComponent<UIButton>();

        // Reads the toggle from the node already found as showMyFriend, so both fields come from
        // the same tab object.
        MyFriendToggle = MyFriend.gameObject.GetComponent<UIToggle>();

        sortBySex = _uiRoot.transform.FindChild("FriendUI/Button/ChangeSex").GetComponent<UIButton>();

        input = _uiRoot.transform.FindChild("FriendUI/Search/Input").GetComponent<UIInput>();
        search = _uiRoot.transform.FindChild("FriendUI/Search/search").GetComponent<UIButton>();

        sortBySexSprite = sortBySex.transform.FindChild("sex").GetComponent<UISprite>();

        MyFriendItems = _uiRoot.transform.FindChild("FriendUI/Items/FriendItem").gameObject;
        AddFriendItems = _uiRoot.transform.FindChild("FriendUI/Items/AddFriendItem").gameObject;

        // Each list's grid sits on its Stretch/Girl child, while its scroll view sits on the list
        // object itself.
        addFriend = AddFriendItems.transform.FindChild("Stretch/Girl").gameObject;
        myFriend = MyFriendItems.transform.FindChild("Stretch/Girl").gameObject;

        MyFriendDrag = MyFriendItems.GetComponent<UIScrollView>();
        AddFriendDrag = AddFriendItems.GetComponent<UIScrollView>();

        addFriendUIGrid = addFriend.GetComponent<UIGrid>();
        myFriendUIGrid = myFriend.GetComponent<UIGrid>();
    }

    public void Uninitialize()
    {

    }
}
