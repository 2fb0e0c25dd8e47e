// Replaces NGUI: the widgets (UIRect, UIWidget, UIBasicSprite, UISprite, UILabel, UITexture), UIAtlas, UIDrawCall
// and UIPanel. Nothing is drawn: colours, depths, sprite names, fills, textures and clip regions hold what is set,
// and a label measures its text to give the width and height that the code reads.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>What widgets and panels share.</summary>
public abstract class UIRect : MonoBehaviour
{
    public Transform cachedTransform { get { return transform; } }

    /// <summary>The nearest widget or panel above this one, null if none.</summary>
    public UIRect parent
    {
        get { return transform.parent != null ? NGUITools.FindInParents<UIRect>(transform.parent.gameObject) : null; }
    }
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    protected Color mColor = Color.white;
    protected Pivot mPivot = Pivot.Center;
    protected int mWidth = 100;
    protected int mHeight = 100;
    protected int mDepth;
    protected Material mMat;

    public Color color { get { return mColor; } set { mColor = value; } }

    public float alpha { get { return mColor.a; } set { mColor.a = value; } }

    public int depth { get { return mDepth; } set { mDepth = value; } }

    // Widgets are never smaller than 2 x 2, as in NGUI.
    public int width { get { return mWidth; } set { mWidth = Mathf.Max(2, value); } }

    public int height { get { return mHeight; } set { mHeight = Mathf.Max(2, value); } }

    public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

    /// <summary>Changing the pivot keeps the widget's rectangle where it was: the transform moves instead.</summary>
    public Pivot pivot
    {
        get { return mPivot; }
        set
        {
            if (mPivot == value) return;
            Vector2 before = NGUIMath.GetPivotOffset(mPivot);
            Vector2 after = NGUIMath.GetPivotOffset(value);
            mPivot = value;
            Vector3 scale = transform.localScale;
            transform.localPosition += new Vector3((after.x - before.x) * mWidth * scale.x, (after.y - before.y) * mHeight * scale.y, 0f);
        }
    }

    public virtual Material material { get { return mMat; } set { mMat = value; } }

    /// <summary>Nothing is drawn here, so no widget ever has a draw call.</summary>
    public UIDrawCall drawCall { get { return null; } }

    /// <summary>The rectangle in the widget's own space: x, y of the bottom-left corner, z, w of the top-right one.</summary>
    public Vector4 drawingDimensions
    {
        get
        {
            Vector2 po = NGUIMath.GetPivotOffset(mPivot);
            float x0 = -po.x * mWidth, y0 = -po.y * mHeight;
            return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
        }
    }

    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), Mathf.Round(pos.z));
        Vector3 ls = transform.localScale;
        transform.localScale = new Vector3(Mathf.Round(ls.x), Mathf.Round(ls.y), 1f);
    }

    /// <summary>Fits a BoxCollider on this object to the widget's rectangle.</summary>
    public void ResizeCollider()
    {
        BoxCollider box;
        if (!TryGetComponent(out box)) return;
        Vector4 d = drawingDimensions;
        box.center = new Vector3((d.x + d.z) * 0.5f, (d.y + d.w) * 0.5f, box.center.z);
        box.size = new Vector3(d.z - d.x, d.w - d.y, box.size.z);
    }
}

public class UIBasicSprite : UIWidget
{
    protected float mFillAmount = 1f;
    protected bool mInvert;

    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }

    public bool invert { get { return mInvert; } set { mInvert = value; } }
}

public class UISprite : UIBasicSprite
{
    UIAtlas mAtlas;
    string mSpriteName;

    public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }

    public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }

    /// <summary>With no material of its own a sprite draws with its atlas's material.</summary>
    public override Material material
    {
        get { return mMat != null ? mMat : (mAtlas != null ? mAtlas.spriteMaterial : null); }
        set { mMat = value; }
    }
}

public class UITexture : UIBasicSprite
{
    Texture mTexture;
    Rect mRect = new Rect(0f, 0f, 1f, 1f);

    public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }

    public Rect uvRect { get { return mRect; } set { mRect = value; } }
}

public class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline, Outline8 }

    string mText = "";
    int mFontSize = 16;

    public Effect effectStyle = Effect.None;
    public Color effectColor = Color.black;

    /// <summary>The label sizes itself to its text (NGUI's ResizeFreely): the widest line and one line height per line.</summary>
    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; ProcessText(); }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set { mFontSize = value; ProcessText(); }
    }

    void ProcessText()
    {
        string[] lines = NGUIText.StripSymbols(mText).Split('\n');
        float widest = 0f;
        foreach (string line in lines)
        {
            float w = 0f;
            // There is no font here: a wide (CJK) character takes the font size, any other half of it.
            foreach (char c in line) w += c >= '\u2E80' ? mFontSize : mFontSize * 0.5f;
            widest = Mathf.Max(widest, w);
        }
        width = Mathf.CeilToInt(widest);
        height = lines.Length * mFontSize;
    }

    /// <summary>There is no glyph layout here, so any point of the label counts as being on its first link.</summary>
    public string GetUrlAtPosition(Vector3 worldPos)
    {
        Match m = NGUIText.urlTag.Match(mText);
        return m.Success ? m.Groups[1].Value : null;
    }
}

/// <summary>NGUI's text helper, here only for taking the encoding tags out of a text.</summary>
internal static class NGUIText
{
    internal static readonly Regex urlTag = new Regex(@"\[url=([^\]]*)\]");
    static readonly Regex symbols = new Regex(@"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[bius]|/?sub|/?sup|/?c|url=[^\]]*|/url)\]");

    public static string StripSymbols(string text)
    {
        return text == null ? null : symbols.Replace(text, "");
    }

    /// <summary>The length of the encoding tag at offset, 0 if none starts there.</summary>
    public static int SymbolLength(string text, int offset)
    {
        Match m = symbols.Match(text, offset);
        return m.Success && m.Index == offset ? m.Length : 0;
    }
}

public class UIAtlas : MonoBehaviour
{
    public Material spriteMaterial;
    /// <summary>The names of the atlas's sprites.</summary>
    public List<string> spriteList = new List<string>();
}

public class UIDrawCall : MonoBehaviour
{
    public int renderQueue;
    public Material dynamicMaterial;
}

/// <summary>A panel clips what is under it to its clip region: baseClipRegion (centre x, y and size z, w) moved by clipOffset.</summary>
public class UIPanel : UIRect
{
    Vector2 mClipOffset = Vector2.zero;
    Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    Vector2 mClipSoftness = new Vector2(4f, 4f);
    int mDepth;
    int mSortingOrder;

    public Vector2 clipOffset { get { return mClipOffset; } set { mClipOffset = value; } }

    public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }

    public Vector4 finalClipRegion
    {
        get { return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w); }
    }

    /// <summary>The clip region's corners in world space: bottom-left, top-left, top-right, bottom-right.</summary>
    public Vector3[] worldCorners
    {
        get
        {
            Vector4 cr = finalClipRegion;
            float x0 = cr.x - cr.z * 0.5f, y0 = cr.y - cr.w * 0.5f, x1 = x0 + cr.z, y1 = y0 + cr.w;
            return new Vector3[] { transform.TransformPoint(x0, y0, 0f), transform.TransformPoint(x0, y1, 0f), transform.TransformPoint(x1, y1, 0f), transform.TransformPoint(x1, y0, 0f) };
        }
    }

    public Vector2 clipSoftness { get { return mClipSoftness; } set { mClipSoftness = value; } }

    public int depth { get { return mDepth; } set { mDepth = value; } }

    public int sortingOrder { get { return mSortingOrder; } set { mSortingOrder = value; } }

    public Vector2 GetViewSize()
    {
        return new Vector2(mClipRange.z, mClipRange.w);
    }
}
