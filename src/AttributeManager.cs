/*
 * Holds one TAttribute for the user, which stays null until Initialize runs.
 */
using UnityEngine;
public class AttributeManager   
{
    public TAttribute UserAtt;

    public void Initialize()
    {
        UserAtt = new TAttribute();
    }
}
