// Stand-in for NGUI 3.x widgets (UIWidget, UIBasicSprite, UISprite, UITexture, UILabel, UIPanel, UIAtlas):
// each holds what the scripts set (text, sprite name, texture, colour, size, depth); nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    public Color color = Color.white;
    public Pivot pivot = Pivot.Center;
    public int depth;
    protected int mWidth = 100;
    protected int mHeight = 100;

    public virtual int width { get { return mWidth; } set { mWidth = value; } }
    public virtual int height { get { return mHeight; } set { mHeight = value; } }
    public Vector2 localSize { get { return new Vector2(width, height); } }

    public void SetDimensions(int w, int h) { width = w; height = h; }
}

public class UIBasicSprite : UIWidget
{
    public float fillAmount = 1f;
}

public class UISprite : UIBasicSprite
{
    public string spriteName;
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture;
}

public class UILabel : UIWidget
{
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }
    public enum Effect { None, Shadow, Outline }

    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
    public Effect effectStyle = Effect.None;
    public Color effectColor = Color.black;
    public Vector2 effectDistance = new Vector2(1f, 1f);
    public int fontSize = 16;
    public FontStyle fontStyle = FontStyle.Normal;
    public Font trueTypeFont;
    public int spacingX;
    Overflow mOverflow = Overflow.ShrinkContent;
    [SerializeField] string mText = "";

    public string text { get { return mText; } set { mText = value ?? ""; Resize(); } }
    public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; Resize(); } }
    public override int width { get { return mWidth; } set { mWidth = value; Resize(); } }

    // ResizeFreely takes the printed size of the text, ResizeHeight keeps the width and grows the height.
    void Resize()
    {
        if (mOverflow == Overflow.ResizeFreely)
        {
            Vector2 size = NGUIText.PrintedSize(mText, fontSize, spacingX, int.MaxValue);
            mWidth = System.Math.Max(1, (int)size.x);
            mHeight = System.Math.Max(fontSize, (int)size.y);
        }
        else if (mOverflow == Overflow.ResizeHeight)
        {
            mHeight = System.Math.Max(fontSize, (int)NGUIText.PrintedSize(mText, fontSize, spacingX, mWidth).y);
        }
    }
}

public class UIPanel : MonoBehaviour
{
    public int depth;
}

/// <summary>
/// An atlas in this stub is an empty component with no sprites or material, unlike NGUI's UIAtlas,
/// which keeps a sprite list and the material they are drawn with.
/// </summary>
public class UIAtlas : MonoBehaviour
{
}
