/*
 * Shows one pass-condition row with a finished or unfinished sprite and a text label, and can be
 * reused by calling Reset and then assigning new values.
 */
using UnityEngine;


/// <summary>
/// 此item可以复用，清掉数值即可重设参数
/// </summary>
public class PassConditionItem : MonoBehaviour
{
    public UISprite finishSprite;
    public UISprite unfinishSprite;   
    public UILabel conditionlabel;

    GameObject _rootObj;

    public string contentStr;

    PassTypeEnum _type;
    public PassTypeEnum type 
    {
        get { return _type; }
        set 
        {
            _type = value;

            if (type == PassTypeEnum.None)
            {
                // The root is resolved here as well, because type may be set before Start has run.
                if (_rootObj == null) _rootObj = gameObject;
                _rootObj.SetActive(false); 
            }
        }
    }

    bool _isFinish;
    public bool isFinish
    {
        get { return _isFinish; }
        set 
        { 
            _isFinish = value;
            if (_isFinish)
            {
                finishSprite.gameObject.SetActive(true);
                unfinishSprite.gameObject.SetActive(false);
            }
            else
            {
                finishSprite.gameObject.SetActive(false);
                unfinishSprite.gameObject.SetActive(true);
            }
        }
    }

    // Use this for initialization
    void Start()
    {
        if (_rootObj == null) { _rootObj = gameObject; }

    }

    public void UpdateDesc(string str)
    {
        conditionlabel.text = str;
    }

    public void Reset()
    {
        // Writes the backing fields directly, so the sprites and the object's active state stay as
        // they were until isFinish or type is assigned again.
        _isFinish = false;
        _type = PassTypeEnum.None;
        conditionlabel.text = null;
    }
}
