/*
 * Turns each notice log entry into one colored line of the lucky list. The Vo builds the string
 * once; the renderer copies it into its label, or hides itself for any other data.
 */
using UnityEngine;

public class LookForPersonLuckItemVo{
	public string labLuck;
	public LookForPersonLuckItemVo(protocol.CommonEventNoticeLog commonEventNoticeLog){
		SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(Proxy.lookForPersonProxy.normalSkinId) ? BaseData.SkinIdBaseMap[Proxy.lookForPersonProxy.normalSkinId] : null;
		string skinName = skinIdBaseVo != null ? skinIdBaseVo.Name : string.Empty;
		// The cleaned name is written back into the log object itself, so the entry held in the
		// proxy's logList changes too.
		commonEventNoticeLog.name = Utils.removeStrSpecailChar (commonEventNoticeLog.name);
		// The bracketed hex codes are NGUI color tags; isBigCrit picks which of two templates is
		// used, and both name normalSkinId's skin whatever the entry.
		labLuck= string.Format(commonEventNoticeLog.isBigCrit? "[6a4c3a]{0}获得[e23926]隐藏情报[6a4c3a]，找到了{1}的住所!":"[6a4c3a]{0}收集所有情报，找到了{1}的住所!",commonEventNoticeLog.name,skinName);
	}
}
public class LookForPersonLuckItem : BaseItemRender {
	public UILabel labLuck;
	bool isInit;
	void init(){
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[]{"labLuck"}, string.Empty);
	}
	void Awake () {
		init ();
	}
	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		LookForPersonLuckItemVo lookForPersonLuckItemVo = data as LookForPersonLuckItemVo;
		if (lookForPersonLuckItemVo == null) {
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive (true);
		labLuck.text = lookForPersonLuckItemVo.labLuck;
	}
}
