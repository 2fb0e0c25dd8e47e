using UnityEngine;
using protocol;

/// <summary>
/// 全军覆没
/// </summary>
public class GeneralLuckItemVo
{
	/// <summary>
	/// 幸运儿文字
	/// </summary>
	public string labLuck;
	
	/// <summary>
	/// 构造函数
	/// </summary>
	/// <param name="commonEventNoticeLog">公告日志</param>
	public GeneralLuckItemVo(CommonEventNoticeLog commonEventNoticeLog)
	{
		// Strips special characters and writes the cleaned name back into the log object passed
		// in, so the caller's copy is changed.
		commonEventNoticeLog.name = Utils.removeStrSpecailChar(commonEventNoticeLog.name);
		// The critical-hit text is added only when isBigCrit is set.
		labLuck=string.Format("{0}{1}擒获吕布",commonEventNoticeLog.name,commonEventNoticeLog.isBigCrit?"致命一击":string.Empty);
	}
}

/// <summary>
/// 幸运儿
/// </summary>
public class GeneralLuckItem : BaseItemRender
{
	/// <summary>
	/// 幸运儿文字
	/// </summary>
	public UILabel labLuck;
	
	/// <summary>
	/// 是否已经初始化
	/// </summary>
	private bool isInit =false;

	/// <summary>
	/// 初始化
	/// </summary>
	private void init()
	{
		if (isInit) return ;
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[]{"labLuck"}, string.Empty);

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
		GeneralLuckItemVo generalLuckItemVo = data as GeneralLuckItemVo;
		if (generalLuckItemVo == null) 
		{
			gameObject.SetActive(false);
			return ;
		}
		gameObject.SetActive (true);

        labLuck.text = generalLuckItemVo.labLuck;
    }
}
