using System.Collections.Generic;
using protocol;

/// <summary>
/// Queue of deferred pop-up callbacks; each tryPopView call shows at most one, so windows appear
/// one at a time in queue order.
/// </summary>
public class PopViewManager
{
	private static PopViewManager _instance;
	private List<PopViewFunc> popViewFuncArr;
	
	public delegate void PopViewFunc();
	
	public PopViewManager()
	{
	}
	
	public static PopViewManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new PopViewManager();
				_instance.Init();
			}
			return _instance;
		}
	}
	
	private void Init()
	{
		popViewFuncArr = new List<PopViewFunc>();
	}
	
	public void addPopViewFunc(PopViewFunc callFunc, bool bTop = false)
	{
		// When pop-ups are globally disabled, requests are dropped rather than held for later.
		if (Constant.bNoPopView)
		{
			return;
		}
		if (bTop)
		{
			popViewFuncArr.Insert(0, callFunc);
		}
		else
		{
			popViewFuncArr.Add(callFunc);
		}
	}
	
	public void tryPopView()
	{
		if (popViewFuncArr.Count <= 0)
		{
			return;
		}
		// The callback is removed before it runs, so it may queue further pop-ups (including with
		// bTop) or call tryPopView again.
		PopViewFunc func = popViewFuncArr[0];
		popViewFuncArr.RemoveAt(0);
		func.Invoke();
	}
}
