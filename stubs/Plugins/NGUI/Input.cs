// Replaces NGUI: its input side (EventDelegate, UIEventListener, UICamera, UIButton, UIImageButton, UIToggle,
// UISlider, UIInput, UIDragDropItem). There is no pointer: a click is SendMessage("OnClick") on the object,
// as UICamera sends it, and the handlers here do what NGUI's do with it.
using System.Collections.Generic;
using UnityEngine;

/// <summary>A callback kept in a list (onClick, onChange, onSubmit, onFinished ...) and run by Execute.</summary>
public class EventDelegate
{
    public delegate void Callback();

    Callback mCallback;

    public bool oneShot;

    public EventDelegate(Callback call) { mCallback = call; }

    public bool Execute()
    {
        if (mCallback == null) return false;
        mCallback();
        return true;
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

    /// <summary>A callback already in the list (same method on the same object) is not added twice.</summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        foreach (EventDelegate d in list)
            if (d != null && d.mCallback == callback) return d;
        EventDelegate ed = new EventDelegate(callback);
        ed.oneShot = oneShot;
        list.Add(ed);
        return ed;
    }

    /// <summary>Adds the delegate unless one with the same callback is in the list.</summary>
    public static void Add(List<EventDelegate> list, EventDelegate ev)
    {
        if (list == null || ev == null) return;
        foreach (EventDelegate d in list)
            if (d != null && d.mCallback == ev.mCallback) return;
        list.Add(ev);
    }

    public static void Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return;
        list.Clear();
        list.Add(new EventDelegate(callback));
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        return list.RemoveAll(d => d != null && d.mCallback == callback) > 0;
    }

    /// <summary>Runs each delegate once; a callback may change the list while it runs. One-shot delegates are removed.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count;)
        {
            EventDelegate d = list[i];
            if (d != null)
            {
                d.Execute();
                if (i >= list.Count) break;
                if (list[i] != d) continue;
                if (d.oneShot) { list.RemoveAt(i); continue; }
            }
            ++i;
        }
    }
}

/// <summary>Turns the messages UICamera sends to an object into delegate calls.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public VoidDelegate onClick;
    public BoolDelegate onHover;
    public BoolDelegate onPress;
    public BoolDelegate onSelect;

    /// <summary>A disabled collider or a disabled button on the object takes no clicks, as in NGUI.</summary>
    bool isColliderEnabled
    {
        get
        {
            Collider c;
            if (TryGetComponent(out c)) return c.enabled;
            UIButton b;
            return !TryGetComponent(out b) || b.enabled;
        }
    }

    void OnClick() { if (isColliderEnabled && onClick != null) onClick(gameObject); }
    void OnHover(bool isOver) { if (isColliderEnabled && onHover != null) onHover(gameObject, isOver); }
    void OnPress(bool isPressed) { if (isColliderEnabled && onPress != null) onPress(gameObject, isPressed); }
    void OnSelect(bool selected) { if (isColliderEnabled && onSelect != null) onSelect(gameObject, selected); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener;
        if (!go.TryGetComponent(out listener)) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

/// <summary>The UI camera: it sends the input messages (OnClick, OnPress, OnSelect ...) to the objects.</summary>
public class UICamera : MonoBehaviour
{
    public delegate void OnScreenResize();

    public static OnScreenResize onScreenResize;

    /// <summary>The camera of the UI, set when the UICamera wakes.</summary>
    public static Camera currentCamera;

    /// <summary>The world position of the last pointer event.</summary>
    public static Vector3 lastWorldPosition;

    static GameObject mSelected;

    /// <summary>Setting it tells the old object OnSelect(false) and the new one OnSelect(true).</summary>
    public static GameObject selectedObject
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value) return;
            GameObject old = mSelected;
            mSelected = value;
            Notify(old, "OnSelect", false);
            Notify(value, "OnSelect", true);
        }
    }

    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }

    void Awake() { currentCamera = GetComponent<Camera>(); }

    void OnDestroy() { if (currentCamera != null && currentCamera.gameObject == gameObject) currentCamera = null; }

    /// <summary>Tells the listeners that the screen size changed.</summary>
    public void screenResize() { if (onScreenResize != null) onScreenResize(); }
}

public class UIButton : MonoBehaviour
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    string mNormalSprite;

    /// <summary>Like NGUI without a collider state to read: a collider on the object is switched, otherwise the button itself.</summary>
    public bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider c;
            return !TryGetComponent(out c) || c.enabled;
        }
        set
        {
            if (isEnabled == value) return;
            Collider c;
            if (TryGetComponent(out c)) c.enabled = value;
            else enabled = value;
        }
    }

    /// <summary>The sprite the button shows in its normal state; setting it changes the object's sprite.</summary>
    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            UISprite sprite;
            if (TryGetComponent(out sprite)) sprite.spriteName = value;
        }
    }

    void OnClick()
    {
        if (current != null || !isEnabled) return;
        current = this;
        EventDelegate.Execute(onClick);
        current = null;
    }
}

public class UIImageButton : MonoBehaviour
{
}

public class UIToggle : MonoBehaviour
{
    public static UIToggle current;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mIsActive;

    /// <summary>A change runs onChange.</summary>
    public bool value
    {
        get { return mIsActive; }
        set
        {
            if (mIsActive == value) return;
            mIsActive = value;
            current = this;
            EventDelegate.Execute(onChange);
            current = null;
        }
    }

    void OnClick() { if (enabled) value = !value; }
}

public class UISlider : MonoBehaviour
{
    public delegate void OnDragFinished();

    public static UISlider current;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    public OnDragFinished onDragFinished;

    float mValue = 1f;
    float mAlpha = 1f;

    /// <summary>0 to 1; a change runs onChange.</summary>
    public float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (mValue == v) return;
            mValue = v;
            current = this;
            EventDelegate.Execute(onChange);
            current = null;
        }
    }

    /// <summary>The alpha of the slider's widgets (background, foreground, thumb).</summary>
    public float alpha
    {
        get { return mAlpha; }
        set
        {
            mAlpha = value;
            foreach (UIWidget w in GetComponentsInChildren<UIWidget>(true)) w.alpha = value;
        }
    }

    /// <summary>Letting go of the slider ends a drag.</summary>
    void OnPress(bool isPressed)
    {
        if (!isPressed && onDragFinished != null) onDragFinished();
    }
}

public class UIInput : MonoBehaviour
{
    public static UIInput current;

    /// <summary>The input that has the keyboard (selected last).</summary>
    public static UIInput selection;

    public UILabel label;

    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    string mValue = "";
    string mDefaultText = "";
    bool mDoInit = true;

    /// <summary>The text typed; the label shows it, or the label's first text while it is empty. A change runs onChange.</summary>
    public string value
    {
        get { if (mDoInit) Init(); return mValue; }
        set
        {
            if (mDoInit) Init();
            if (value == null) value = "";
            if (mValue == value) return;
            mValue = value;
            if (label != null) label.text = mValue.Length == 0 ? mDefaultText : mValue;
            current = this;
            EventDelegate.Execute(onChange);
            current = null;
        }
    }

    void Init()
    {
        mDoInit = false;
        if (label != null) mDefaultText = label.text;
    }

    // the prefab's label reference: the child label (inside a blank screen, a blank one)
    void Awake() { if (label == null) label = GetComponentInChildren<UILabel>(); if (mDoInit) Init(); }

    void OnSelect(bool isSelected)
    {
        if (isSelected) selection = this;
        else if (selection == this) selection = null;
    }

    void OnDisable() { if (selection == this) selection = null; }

    /// <summary>Enter (or the keypad's) submits the selected input.</summary>
    void Update()
    {
        if (selection == this && (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))) Submit();
    }

    public void Submit()
    {
        current = this;
        EventDelegate.Execute(onSubmit);
        current = null;
    }
}

/// <summary>An item that can be dragged: OnDragStart, OnDrag(delta) and OnDragEnd move it and put it back under its parent.</summary>
public class UIDragDropItem : MonoBehaviour
{
    protected Transform mParent;
    protected bool mDragging;

    void OnDragStart() { if (enabled && !mDragging) OnDragDropStart(); }

    void OnDrag(Vector2 delta) { if (mDragging) transform.localPosition += (Vector3)delta; }

    // No pointer hovers over anything here, so the item is never released over a surface.
    void OnDragEnd() { if (mDragging) OnDragDropRelease(null); }

    protected virtual void OnDragDropStart()
    {
        mParent = transform.parent;
        mDragging = true;
    }

    /// <summary>The item goes back under its parent, and the grid or table there is laid out again.</summary>
    protected virtual void OnDragDropRelease(GameObject surface)
    {
        mDragging = false;
        transform.parent = mParent;
        if (mParent == null) return;
        UIGrid grid;
        if (mParent.TryGetComponent(out grid)) grid.repositionNow = true;
        UITable table;
        if (mParent.TryGetComponent(out table)) table.repositionNow = true;
    }
}
