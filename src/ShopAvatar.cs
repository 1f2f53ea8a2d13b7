/*
 * Holds one mall item as shown in the shop: id, part, name, icon, price, discount percentage and
 * payment currency. PayNO applies the discount when read but stores a plain price when written.
 */
using UnityEngine;
using telnorix.proto.msg;

//商城avater显示类
public class ShopAvatar  
{
    public int AvatarID;
    public int ShopGridID;//区分商城列表 最大6个有效值
    public Paystyle paystyle;
    public int Part;

    public int Price;
    public int discount = 100;
    public int PayNO
    {
        get
        {
            // Integer arithmetic, e.g. Price 250 at discount 80 gives 200, and 199 at 50 gives 99
            // after truncation.
            return (Price * discount) / 100;
        }
        set
        {
            // Writes Price, so reading PayNO back applies the discount again.
            Price = value;
        }
    }
    public string AvatarName;
    public int _time;
    public bool IsChoose;
    public string Icon;
    public string IconAtlas;

    public bool IsNewproduct;
    public enum Paystyle
    {
        Gold = 0,
        Diamond = 1,
        Colorbean = 2
    }
    //商城列表类型，与 FashionModule 请求里的 2、3、4 一致
    public enum Shoptype
    {
        ClothingType = 2,
        DecorateType = 3,
        OtherType = 4
    }

    
    
}
