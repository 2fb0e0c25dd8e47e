/*
 * Shows a small army report tip: the vo turns a timestamp into a label with its month and day
 * through Proxy.timeProxy.getDateTime, and the item either shows that label or hides itself.
 */
using UnityEngine;

public class ArmyTimeTipItemVo{
    public string label;
    
    public ArmyTimeTipItemVo(long Time){
		System.DateTime dt = Proxy.timeProxy.getDateTime(Time);
        label = string.Format("{0}月{1}号军情", dt.Month, dt.Day);
    }
    
}

public class ArmyTimeTipItem : MonoBehaviour {
	public UISprite armyTipBg;
	public UILabel armyTipLabel;
		
	public bool isInit = false;
	
	protected void init ()
	{
		if (isInit)
			return;
		isInit = true;
		
		// A subclass override of the virtual initItem also runs only once, behind isInit.
		initItem ();
	}
	
	protected virtual void initItem ()
	{
		Utils.setUiItemWithSameName (this, new string[]{"armyTipBg", "armyTipLabel"});		
	}
	void Awake ()
	{
		init ();
	}
	
	public void show (ArmyTimeTipItemVo vo)
	{
		gameObject.SetActive (true);
		armyTipLabel.text = vo.label;
	}
	
	public void hide ()
	{
		gameObject.SetActive (false);
	}
}
