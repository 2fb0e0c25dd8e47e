// Replaces NGUI: the tweens (UITweener, TweenPosition, TweenScale, TweenRotation, TweenAlpha, TweenColor,
// TweenFill), UISpriteAnimation and TypewriterEffect. They are MonoBehaviours and step in Update by
// Time.deltaTime, as the engine stand-in's frame loop runs them.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Steps a factor from 0 to 1 (forward) or 1 to 0 (reverse) over duration seconds, after delay, and applies
/// animationCurve(factor) between from and to. A Once tween switches itself off at the end and runs onFinished.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public static UITweener current;

    public Style style = Style.Once;
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
    public float delay = 0f;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    bool mStarted;
    float mStartTime;
    float mDuration;
    float mAmountPerDelta = 1000f;
    float mFactor;

    /// <summary>Factor change per second, negative while playing in reverse.</summary>
    public float amountPerDelta
    {
        get
        {
            if (duration == 0f) return 1000f;
            if (mDuration != duration)
            {
                mDuration = duration;
                mAmountPerDelta = Mathf.Abs(1f / duration) * Mathf.Sign(mAmountPerDelta);
            }
            return mAmountPerDelta;
        }
    }

    public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); } }

    void Update()
    {
        float delta = Time.deltaTime;
        float time = Time.time;
        if (!mStarted)
        {
            delta = 0f;
            mStarted = true;
            mStartTime = time + delay;
        }
        if (time < mStartTime) return;

        mFactor += duration == 0f ? 1f : amountPerDelta * delta;
        if (style == Style.Loop)
        {
            if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f)
            {
                mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
                mAmountPerDelta = -mAmountPerDelta;
            }
            else if (mFactor < 0f)
            {
                mFactor = -mFactor;
                mFactor -= Mathf.Floor(mFactor);
                mAmountPerDelta = -mAmountPerDelta;
            }
        }

        if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            if (current == this) return;
            UITweener before = current;
            current = this;
            // Callbacks added while these run wait for the next finish; the ones that ran stay (one-shots go).
            List<EventDelegate> ran = onFinished;
            onFinished = new List<EventDelegate>();
            EventDelegate.Execute(ran);
            foreach (EventDelegate ed in ran)
                if (ed != null && !ed.oneShot) EventDelegate.Add(onFinished, ed);
            current = before;
        }
        else Sample(mFactor, false);
    }

    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        OnUpdate(animationCurve != null ? animationCurve.Evaluate(val) : val, isFinished);
    }

    public void PlayForward() { Play(true); }

    public void PlayReverse() { Play(false); }

    public void Play(bool forward)
    {
        mAmountPerDelta = Mathf.Abs(amountPerDelta);
        if (!forward) mAmountPerDelta = -mAmountPerDelta;
        if (!enabled)
        {
            enabled = true;
            mStarted = false;
        }
        Update();
    }

    /// <summary>Back to the start of the current direction (from when forward), shown at once; delay counts again.</summary>
    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = amountPerDelta < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    /// <summary>Plays the other way from where it is.</summary>
    public void Toggle()
    {
        if (mFactor > 0f) mAmountPerDelta = -amountPerDelta;
        else mAmountPerDelta = Mathf.Abs(amountPerDelta);
        enabled = true;
    }

    protected abstract void OnUpdate(float factor, bool isFinished);
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }
}

/// <summary>from and to are Euler angles, each angle stepped on its own.</summary>
public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Quaternion value { get { return transform.localRotation; } set { transform.localRotation = value; } }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Quaternion.Euler(new Vector3(Mathf.Lerp(from.x, to.x, factor), Mathf.Lerp(from.y, to.y, factor), Mathf.Lerp(from.z, to.z, factor)));
    }
}

/// <summary>The alpha of the widget on the object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    UIWidget mWidget;
    float mAlpha = 1f;

    public float value
    {
        get { if (mWidget == null) mWidget = GetComponent<UIWidget>(); return mWidget != null ? mWidget.alpha : mAlpha; }
        set { if (mWidget == null) mWidget = GetComponent<UIWidget>(); if (mWidget != null) mWidget.alpha = value; else mAlpha = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }
}

/// <summary>The colour of the widget on the object.</summary>
public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    UIWidget mWidget;
    Color mColor = Color.white;

    public Color value
    {
        get { if (mWidget == null) mWidget = GetComponent<UIWidget>(); return mWidget != null ? mWidget.color : mColor; }
        set { if (mWidget == null) mWidget = GetComponent<UIWidget>(); if (mWidget != null) mWidget.color = value; else mColor = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Color.Lerp(from, to, factor); }
}

/// <summary>The fill amount of the sprite on the object.</summary>
public class TweenFill : UITweener
{
    public float from = 1f;
    public float to = 1f;

    UIBasicSprite mSprite;
    float mFill = 1f;

    public float value
    {
        get { if (mSprite == null) mSprite = GetComponent<UIBasicSprite>(); return mSprite != null ? mSprite.fillAmount : mFill; }
        set { if (mSprite == null) mSprite = GetComponent<UIBasicSprite>(); if (mSprite != null) mSprite.fillAmount = value; else mFill = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }
}

/// <summary>Shows, framesPerSecond times a second, the next of the atlas's sprites whose names start with namePrefix (in name order) on the sprite of the object.</summary>
public class UISpriteAnimation : MonoBehaviour
{
    int mFPS = 30;
    string mPrefix = "";
    bool mLoop = true;
    bool mActive = true;
    float mDelta;
    int mIndex;
    UISprite mSprite;
    List<string> mSpriteNames = new List<string>();

    public int framesPerSecond { get { return mFPS; } set { mFPS = value; } }

    public string namePrefix
    {
        get { return mPrefix; }
        set { if (mPrefix != value) { mPrefix = value; RebuildSpriteList(); } }
    }

    /// <summary>Without loop the animation stops after its last frame.</summary>
    public bool loop { get { return mLoop; } set { mLoop = value; } }

    public bool isPlaying { get { return mActive; } }

    void Start() { RebuildSpriteList(); }

    void Update()
    {
        if (!mActive || mSpriteNames.Count < 2 || mFPS <= 0) return;
        mDelta += Mathf.Min(1f, Time.deltaTime);
        float rate = 1f / mFPS;
        while (rate < mDelta)
        {
            mDelta -= rate;
            if (++mIndex >= mSpriteNames.Count)
            {
                mIndex = 0;
                mActive = mLoop;
            }
            if (mActive) mSprite.spriteName = mSpriteNames[mIndex];
        }
    }

    public void RebuildSpriteList()
    {
        if (mSprite == null) mSprite = GetComponent<UISprite>();
        mSpriteNames.Clear();
        if (mSprite == null || mSprite.atlas == null) return;
        foreach (string n in mSprite.atlas.spriteList)
            if (string.IsNullOrEmpty(mPrefix) || n.StartsWith(mPrefix)) mSpriteNames.Add(n);
        mSpriteNames.Sort(System.StringComparer.Ordinal);
    }

    public void Play() { mActive = true; }

    public void ResetToBeginning()
    {
        mActive = true;
        mIndex = 0;
        if (mSprite != null && mSpriteNames.Count > 0) mSprite.spriteName = mSpriteNames[0];
    }
}

/// <summary>Types the text of the label on the object, charsPerSecond characters a second (encoding tags at once).</summary>
public class TypewriterEffect : MonoBehaviour
{
    public int charsPerSecond = 20;

    UILabel mLabel;
    string mFullText = "";
    int mCurrentOffset;
    float mElapsed;
    bool mReset = true;
    bool mActive;

    public bool isActive { get { return mActive; } }

    void OnEnable()
    {
        mReset = true;
        mActive = true;
    }

    /// <summary>Starts typing the label's present text again from its first character.</summary>
    public void ResetToBeginning()
    {
        Finish();
        mReset = true;
        mActive = true;
        Update();
    }

    /// <summary>Shows the whole text at once.</summary>
    public void Finish()
    {
        if (!mActive) return;
        mActive = false;
        if (!mReset && mLabel != null) mLabel.text = mFullText;
    }

    void Update()
    {
        if (!mActive) return;
        if (mReset)
        {
            mReset = false;
            mLabel = GetComponent<UILabel>();
            if (mLabel == null) { mActive = false; return; }
            mFullText = mLabel.text;
            mCurrentOffset = 0;
            mElapsed = 0f;
        }
        else mElapsed += Time.deltaTime;

        int shown = Mathf.FloorToInt(mElapsed * Mathf.Max(1, charsPerSecond));
        int chars = 0;
        mCurrentOffset = 0;
        while (mCurrentOffset < mFullText.Length)
        {
            for (int n; (n = NGUIText.SymbolLength(mFullText, mCurrentOffset)) > 0;) mCurrentOffset += n;
            if (mCurrentOffset >= mFullText.Length || chars == shown) break;
            ++chars;
            ++mCurrentOffset;
        }
        if (mCurrentOffset >= mFullText.Length)
        {
            mActive = false;
            mLabel.text = mFullText;
        }
        else mLabel.text = mFullText.Substring(0, mCurrentOffset);
    }
}
