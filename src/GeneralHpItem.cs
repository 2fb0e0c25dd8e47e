using UnityEngine;
using protocol;

/// <summary>
/// 全军覆没飘血数据
/// </summary>
public class GeneralHpItemVo
{
	/// <summary>
	/// 飘血文字
	/// </summary>
	public string labHp;
	
	/// <summary>
	/// 构造函数
	/// </summary>
	/// <param name="addValue">飘血数值</param>
	public GeneralHpItemVo(int addValue)
	{
		labHp = addValue.ToString();
	}
}

/// <summary>
/// 飘动的字体
/// </summary>
public class GeneralHpItem : BaseItemRender
{
	/// <summary>
	/// 飘血文字
	/// </summary>
	public UILabel labHp;
	
	/// <summary>
	/// 是否已经初始化
	/// </summary>
	private bool isInit =false;
	
	/// <summary>
	/// 滚动器
	/// </summary>
	private TweenPosition tweenPosition;


	/// <summary>
	/// 初始化
	/// </summary>
	private void init()
	{
		if (isInit) return ;
		isInit = true;
		// Requires a TweenPosition on the same object; without one, init throws on the next line.
		tweenPosition = gameObject.GetComponent<TweenPosition> ();
		Utils.setUiItemWithSameName (this, new string[]{"labHp"}, string.Empty);
		
		EventDelegate.Add (tweenPosition.onFinished, onFinish);

		
	}
	
	/// <summary>
	/// 动画结束
	/// </summary>
	private void onFinish()
	{
		// When the float tween ends, the item hides itself; it shows again only through
		// updateData.
		gameObject.SetActive (false);
	}
	
	// Use this for initialization
	private void Awake ()
	{
		init();
	}
	
	/// <summary>
	/// 传递数据
	/// </summary>
	public override void updateData(object data)
	{
		base.updateData (data);
		init ();
		GeneralHpItemVo generalHpItemVo = data as GeneralHpItemVo;
		if (generalHpItemVo == null)
		{
			gameObject.SetActive(false);
			return ;
		}
		gameObject.SetActive (true);
		
		labHp.text = generalHpItemVo.labHp;
	}
}
