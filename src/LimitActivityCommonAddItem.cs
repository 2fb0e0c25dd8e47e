/*
 * Builds and shows the floating "+N" gain popups queued by the activity layer. The value object
 * fixes the text and offset, and the renderer applies them and hides itself when its position
 * tween finishes.
 */
using UnityEngine;

using protocol;

public class LimitActivityCommonAddItemVo
{
	public string labAdd;
	public bool crit;
    public Vector3 addPosition;

	public LimitActivityCommonAddItemVo(int addValue, bool bCrit)
	{
        crit = bCrit;
		labAdd = string.Format("+{0}", addValue);
        // Crit entries sit at x -2.6 and normal ones at x -28, to make room for the crit marker.
        addPosition = crit ? new Vector3(-2.6f, 0f) : new Vector3(-28f, 0f);
	}
    public LimitActivityCommonAddItemVo(string addString, bool bCrit)
    {
        crit = bCrit;
        labAdd = addString;
        addPosition = crit ? new Vector3(-2.6f, 0f) : new Vector3(-28f, 0f);
    }
}

public class LimitActivityCommonAddItem : BaseItemRender
{
	public UILabel labAdd;
    public GameObject add;
	public GameObject crit;
	
	private bool isInit = false;
    private TweenPosition tweenPosition;
	
	/// <summary>
	/// Runs once per renderer. It needs a TweenPosition on the same object, because the finish
	/// callback is registered on it.
	/// </summary>
	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
        tweenPosition = GetComponent<TweenPosition>();
		Utils.setUiItemWithSameName(this, new string[]{"labAdd"}, "add");
        Utils.setUiItemWithSameName(this, new string[] { "add", "crit" }, string.Empty);

        EventDelegate.Add(tweenPosition.onFinished, onFinish);
	}
    /// <summary>
    /// Hiding at tween end lets the popup disappear after its motion.
    /// </summary>
    private void onFinish()
    {
        gameObject.SetActive(false);
    }
	
	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		
		LimitActivityCommonAddItemVo limitActivityCommonAddItemVo = data as LimitActivityCommonAddItemVo;
		// A non-matching or null data object hides the renderer instead of showing stale text.
		if (limitActivityCommonAddItemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		
		labAdd.text = limitActivityCommonAddItemVo.labAdd;

        add.transform.localPosition = limitActivityCommonAddItemVo.addPosition;

		if (crit != null)
		{
			crit.SetActive(limitActivityCommonAddItemVo.crit);
		}
	}
}
