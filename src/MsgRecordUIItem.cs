/*
 * Shows one chat record as a bubble. The right-side "Main" layout is used when the record's
 * account matches the local player, and the left-side "Other" layout otherwise. SetInfo must run
 * first: it stores the record and binds the child widgets. The chosen Set*Info then sizes the
 * label, fits the background sprite around it, and asks UpLoadFileManager to load the sender's
 * photo. The photo comes back through SetMainTexRight or SetOtherTexleft, which read the stored
 * record's gender when no texture arrives.
 */
using UnityEngine;

public class MsgRecordUIItem : MonoBehaviour 
{
    public  GameObject  MainGo;
    public  UILabel     MainLabel;
    public  UISprite    MainSprite;
    public UITexture MainIconRight;
    public  GameObject  OtherGo;
    public  UISprite    OtherSprite;
    public  UILabel     OtherLabel;
    public UITexture OtherIconLeft;

    private telnorix.proto.msg.ChatRecord _data;

    public telnorix.proto.msg.ChatRecord MsgData
    {
        get { return _data; }
    }

    /// <summary>
    /// Widest the label may grow before its text wraps to this width and grows in height instead.
    /// </summary>
    public int _maxWidth = 322;

	public void SetInfo(telnorix.proto.msg.ChatRecord vDta)
    {
        _data = vDta;

        // These lookups replace any references set in the inspector, so the prefab needs children
        // at exactly these paths.
        MainGo=transform.FindChild("Main").gameObject;
        MainLabel = transform.FindChild("Main/Label").GetComponent<UILabel>();
        MainSprite = transform.FindChild("Main/Sprite").GetComponent<UISprite>();
        MainIconRight = transform.FindChild("Main/IconRight").GetComponent<UITexture>();

        OtherGo = transform.FindChild("Other").gameObject;
        OtherLabel=transform.FindChild("Other/Label").GetComponent<UILabel>();
        OtherSprite=transform.FindChild("Other/Sprite").GetComponent<UISprite>();
        OtherIconLeft = transform.FindChild("Other/IconLeft").GetComponent<UITexture>();

        // Only the sender's account decides the side; the inactive half stays hidden.
        if (vDta.acc_id == Singleton<MainPlayer>.Instance.AccountID)
        {
            MainGo.SetActive(true);
            OtherGo.SetActive(false);
            SetMainInfo(vDta);
        }
        else
        {
            MainGo.SetActive(false);
            OtherGo.SetActive(true);
            SetOtherInfo(vDta);
        }
    }
    //给右边icon赋值
    public void SetMainTexRight(Texture2D vTex)
    {
        if (MainIconRight == null)
        {
            return;
        }

        // A null texture falls back to a default picture: gender 0 picks the woman picture, and
        // any other value picks the man picture.
        if (vTex == null)
        {
            if (_data.gender == 0)
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
            }
            else
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
            }
        }

        MainIconRight.mainTexture =vTex;
        // The avatar is forced to 58x58 whatever the texture's own size.
        MainIconRight.width = 58;
        MainIconRight.height = 58;
    }
    //给左边icon赋值
    public void SetOtherTexleft(Texture2D vTex)
    {
        if (OtherIconLeft == null)
        {
            return;
        }
        if (vTex == null)
        {
            if (_data.gender == 0)
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
            }
            else
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
            }
        }

        OtherIconLeft.mainTexture = vTex;
        OtherIconLeft.width = 58;
        OtherIconLeft.height = 58;
    }
    //右边信息赋值
    public void SetMainInfo(telnorix.proto.msg.ChatRecord info)
    {
       // Laid out first without wrapping, so width reflects the full single-line text length.
       MainLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
       MainLabel.pivot          = UIWidget.Pivot.TopRight;
       MainLabel.text = info.chat_info;
       
       int _w=MainLabel.width;
       int _h = MainLabel.height;

       // For example, a 400-wide line exceeds 322, so the label is clamped to 322 and its wrapped
       // height is read back from localSize.
       if (_w > _maxWidth)
       {//重新排列
           MainLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
           MainLabel.width = _maxWidth;
           _w = _maxWidth;
           _h = (int)MainLabel.localSize.y;
           MainLabel.pivot = UIWidget.Pivot.TopLeft;
       }
       else
       {
           MainLabel.pivot = UIWidget.Pivot.TopRight;
           MainLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
       }

       // Pads the bubble 24 wide and 30 tall around the text; a 322x60 label gives a 346x90
       // sprite.
       MainSprite.SetDimensions(_w + 24, _h + 30);
       UpLoadFileManager.Instance.LoadPhoto(info.acc_id.ToString(), new UpLoadFileManager.GetPic(SetMainTexRight), info.icon);
     }
    //左边信息赋值
    public void SetOtherInfo(telnorix.proto.msg.ChatRecord info)
    {
        OtherLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
        OtherLabel.pivot = UIWidget.Pivot.TopLeft;
        OtherLabel.text = info.chat_info;

        int _w = OtherLabel.width;
        int _h = OtherLabel.height;

        // Same wrapping rule as the right side, but the pivot stays TopLeft in both branches.
        if (_w > _maxWidth)
        {//重新排列
            OtherLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
            OtherLabel.width = _maxWidth;
            _w = _maxWidth;
            _h = (int)OtherLabel.localSize.y;
            OtherLabel.pivot = UIWidget.Pivot.TopLeft;
        }
        else
        {
            OtherLabel.pivot = UIWidget.Pivot.TopLeft;
            OtherLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
        }

        OtherSprite.SetDimensions(_w + 24, _h + 30);
        UpLoadFileManager.Instance.LoadPhoto(info.acc_id.ToString(), new UpLoadFileManager.GetPic(SetOtherTexleft), info.icon);
    }
}
