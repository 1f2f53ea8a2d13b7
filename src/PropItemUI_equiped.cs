/*
 * Draws one equipped-prop slot, where 1-based indexOfEquiped picks from propsEquiped and slots
 * past EquipPropMaxNumber are drawn locked. Like the bag cells, UpdateShow is subscribed to
 * PropUI.delegateUpdateShow and sets visibility, while ShowPropEquiped fills sprites and records
 * isEmpty and uuid for other code.
 */
using UnityEngine;
/// <summary>
/// 卡牌图标的显示
/// </summary>
public class PropItemUI_equiped : MonoBehaviour
{
    /// <summary>
    /// Set by ShowPropEquiped and read through GetEmpty; locked slots never change it.
    /// </summary>
    private bool isEmpty = true;  //判断本道具栏是否有道具
    public int indexOfEquiped;
    public GameObject _propiconEquiped; 
    public GameObject _quanlityEquiped;
    public GameObject _isChooseEquiped;
    public GameObject _backgroundEquiped;

    public UISprite _propiconEquip;
    public UISprite _quanlityEquip;
    public UISprite _qualityEquipBG;

    public UILabel EquipedLv;

    public bool isChoosed;

    /// <summary>
    /// uniqueID of the last prop shown here; it is not cleared when the slot turns empty.
    /// </summary>
    public ulong uuid;

    void Awake()
    {
        EquipedLv = gameObject.transform.FindChild("Lv").GetComponent<UILabel>();
        _propiconEquiped = gameObject.transform.FindChild("PropIcon").gameObject;
        _quanlityEquiped = gameObject.transform.FindChild("Quality").gameObject;
        _propiconEquip = _propiconEquiped.GetComponent<UISprite>();
        _quanlityEquip = _quanlityEquiped.GetComponent<UISprite>();
        _qualityEquipBG = gameObject.transform.FindChild("Background").gameObject.GetComponent<UISprite>();
        _isChooseEquiped = gameObject.transform.FindChild("isChoose").gameObject;
        _backgroundEquiped = gameObject.transform.FindChild("Background").gameObject;
          
        // Draws once before subscribing, after all children are found.
        UpdateShow();
        Singleton<UISystem>.Instance.PropUI.delegateUpdateShow += UpdateShow;
    }

    public void OnDestroy()
    {
        Singleton<UISystem>.Instance.PropUI.delegateUpdateShow -= UpdateShow;
    }

    public bool GetEmpty()
    {
        return isEmpty;
    }
    void UpdateShow()
    {
        // Three cases: with max 3 and 2 equipped, slots 1 and 2 are filled, slot 3 is empty but
        // open, and slot 4 is locked.
        if((indexOfEquiped <= 0 || indexOfEquiped > Singleton<MainPlayer>.Instance.propsEquiped.Count) && indexOfEquiped <= Singleton<MainPlayer>.Instance.EquipPropMaxNumber)
        {
                EquipedLv.gameObject.SetActive(false);
                _propiconEquiped.SetActive(false);
                _quanlityEquiped.SetActive(false);
                _isChooseEquiped.SetActive(false);

                ShowPropEquiped();
         

        }

        else if (indexOfEquiped > 0 && indexOfEquiped <= Singleton<MainPlayer>.Instance.propsEquiped.Count)
        {
           
            ShowPropEquiped();

            EquipedLv.gameObject.SetActive(true);
            _propiconEquiped.SetActive(true);
            _quanlityEquiped.SetActive(true);

        }
        else if(indexOfEquiped > Singleton<MainPlayer>.Instance.EquipPropMaxNumber)
        {
            EquipedLv.gameObject.SetActive(false);
            _propiconEquiped.SetActive(false);
            _isChooseEquiped.SetActive(false);
            _quanlityEquiped.SetActive(true);
            // Locked slots reuse the quality widget to show the lock sprite.
            _quanlityEquiped.GetComponent<UISprite>().spriteName = "lockprop";
        }




    }


    /// <summary>
    /// Fills a slot from its equipped prop, or marks it empty and resets the background when the
    /// index is past the list.
    /// </summary>
    void ShowPropEquiped()
    {
        if (indexOfEquiped > 0 && indexOfEquiped <= Singleton<MainPlayer>.Instance.propsEquiped.Count)
        {

            Prop prop = Singleton<MainPlayer>.Instance.propsEquiped[indexOfEquiped - 1];
            isEmpty = false;
            uuid = prop.uniqueID;
            _propiconEquip.spriteName = Boot.Instance.PropConfigData.GetPropData(prop.GetItemId()).spritename;
            _quanlityEquip.spriteName = string.Format("quality{0}", prop.GetItemQuanlity().ToString());
            _qualityEquipBG.spriteName = string.Format("qualityBG{0}", prop.GetItemQuanlity().ToString());
            EquipedLv.text = string.Format("Lv.{0}", prop.GetCurLevel().ToString());
          
        }
        else if (indexOfEquiped > Singleton<MainPlayer>.Instance.propsEquiped.Count)
        {
            isEmpty = true;
            _qualityEquipBG.spriteName = "propBG";
        }
    }
}
