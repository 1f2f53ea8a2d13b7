/*
 * Forwards wear and take-off requests to helper objects: each call creates a new WearClothe or
 * WearOtherClass for one action, so nothing is kept between calls.
 */
using UnityEngine;

public class AvatarShow 
{
    public void WearClothe(GameObject character, string loadPreName,int kindNum,string item)
    {
        WearClothe wc = new WearClothe(character, loadPreName, kindNum,item);
        wc.TakeOnClothe();
    }

    public void WearOther(GameObject character, string loadPreName, int partnum)
    {
        WearOtherClass wo = new WearOtherClass(character, loadPreName, partnum);
        wo.TakeOnOther();
    }

    public void TakeOffOther(GameObject character, int partnum)
    {
        WearOtherClass wo = new WearOtherClass(character, string.Empty, partnum);
        wo.TakeOffOther();

    }
}
