/*
 * Creates and manages a single view of type T. initSet instantiates the prefab in ui.abd named
 * after T, parents it under the UI camera and attaches T. It then links the view back to this
 * proxy, leaves it inactive and calls init; show runs initSet the first time it is needed.
 * ModuleBaseView views are kept in openingModuleList: showing one hides the current module's view,
 * and hiding one removes it and shows the current module again.
 */
using System;
using UnityEngine;

public class UIProxy<T> : BaseUIProxy where T : UIBaseView
{
	public T view;

	public UIProxy<T> initSet()
	{
		string name = typeof(T).Name;
		GameObject uiAsset = View.ui.getUIAsset(name);
		if (uiAsset == null)
		{
			Debug.LogError("ui asset : " + name + " is not exist!");
			return this;
		}
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(uiAsset);
        gameObject.name = uiAsset.name;
		Utils.setParent(gameObject, View.ui.uiParent);
        this.view = gameObject.AddComponent<T>();
        this.view.proxy = this;
        // The view stays inactive until show, so init runs on a hidden view.
        this.view.gameObject.SetActive(false);
        this.init();
		return this;
	}

	protected virtual void init()
	{
	}

	public sealed override void show()
	{
		if (this.view == null)
		{
			this.initSet();
		}
		if (this.view is ModuleBaseView)
		{
			if (BaseUIProxy.currentOpeningModule != null && BaseUIProxy.currentOpeningModule.getView() != null && BaseUIProxy.currentOpeningModule.getView() != this.view)
			{
				BaseUIProxy.currentOpeningModule.getView().hide();
			}
			if (!BaseUIProxy.openingModuleList.Contains(this))
			{
				BaseUIProxy.openingModuleList.Add(this);
			}
		}

		this.view.show();
	}

	public sealed override void hide()
	{
		if (this.view != null)
		{
			this.view.hide();
			if (this.view is ModuleBaseView)
			{
				BaseUIProxy.openingModuleList.Remove(this);
				if (BaseUIProxy.currentOpeningModule != null)
				{
					BaseUIProxy.currentOpeningModule.show();
				}
			}
			string name = this.view.GetType().Name;

			// Hiding any view apart from these tip and money views asks PopViewManager to try
			// showing its next popup.
			if (name != "TextTipView" && name != "RewardTipView" && name != "DescTipView"
				&& name != "UserMoneyView" && name != "FriendTip2View" && name != "FriendTipView"
				&& name != "MatchBoardTipView" && name != "BattleSkillTipView") {
				Debug.Log("viewName======>:"+name);
				PopViewManager.Instance.tryPopView ();
			}
		}
	}

	public sealed override UIBaseView getView()
	{
		return this.view as UIBaseView;
	}
}
