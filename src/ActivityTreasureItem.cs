/*
 * Models and renders one task-box row of the lucky activity. The row shows whether the box can go
 * into a slot, its condition text, task progress and icon. Its button sends
 * ActionBoxPutInSlotRqst, and its check button opens a preview tip.
 */
using UnityEngine;
using protocol;
using System.Linq;

public class ActivityTreasureItemVo
{
	public CommonActionBox commonActionBox;
	public bool isRequestOpen;

	public ActivityTreasureItemVo(CommonActionBox commonActionBox)
	{
		// The box is deep-copied so the item keeps its own snapshot. isRequestOpen is true when
		// ConNumStart lies within ConNumMin..ConNumMax inclusive: min 10 and max 20 give true for
		// start 20 and false for start 21.
		this.commonActionBox = Utils.DeepCopyWithBinarySerialize<CommonActionBox>(commonActionBox);
		if(this.commonActionBox.ConNumStart >= this.commonActionBox.ConNumMin &&this.commonActionBox.ConNumStart <= this.commonActionBox.ConNumMax)
		{
			isRequestOpen = true;
		}
		else
		{
			isRequestOpen =false;
		}
    }
}

public class ActivityTreasureItem : BaseItemRender
{
	public UISprite getSprite;
	public UISprite boxImage;
	public GameObject btnGet;
	public GameObject checkBtn;
    public UILabel titleText;
    public UILabel requestText;

	private bool isInit = false;
	private ActivityTreasureItemVo vo;

	protected virtual void init()
	{
		if (isInit) return;
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[] {
            "getSprite",
            "btnGet",
            "titleText",
            "requestText",
			"boxImage",
			"checkBtn"}, string.Empty);
		UIEventListener.Get(btnGet).onClick = onClickGet;
		UIEventListener.Get(checkBtn).onClick = onClickCheck;
    }

	private void onClickCheck (GameObject go) {
		Proxy.luckyTreasureTipProxy.giftId = vo.commonActionBox.Gift;
		Proxy.luckyTreasureTipProxy.isShow = false;
		// Unlike the slot click, this sets isShow to false and passes Time multiplied by 60.
		Proxy.luckyTreasureTipProxy.time = vo.commonActionBox.Time * 60;
		Proxy.luckyTreasureTipProxy.show();
	}

    private void onClickGet(GameObject go)
    {
		new ActionBoxPutInSlotRqst(vo.commonActionBox.Id, vo.commonActionBox.HuoId).send();
    }

	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		vo = data as ActivityTreasureItemVo;
		if (vo == null)
		{
			this.gameObject.SetActive(false);
			return;
		}
		this.gameObject.SetActive(true);
		// States 2 and 0 show a status sprite. State 1 shows the button only when SlotIndex is 0,
		// and a status sprite otherwise. State -1 hides both, and any other value leaves both as
		// they were.
		if (vo.commonActionBox.State == 2) {
			btnGet.SetActive(false);
			getSprite.gameObject.SetActive(true);
			getSprite.spriteName = "VipGet";
		} else if (vo.commonActionBox.State == 1)
		{
			if (vo.commonActionBox.SlotIndex != 0) {
				btnGet.SetActive(false);
				getSprite.gameObject.SetActive(true);
				getSprite.spriteName = "VipGetted";
			}  else {
				btnGet.SetActive(true);
				getSprite.gameObject.SetActive(false);
			}
		} else if (vo.commonActionBox.State == 0)
		{
			btnGet.SetActive(false);
			getSprite.gameObject.SetActive(true);
			getSprite.spriteName = "VipUnGet";
		} else if (vo.commonActionBox.State == -1)
		{
			btnGet.SetActive(false);
			getSprite.gameObject.SetActive(false);
		}
		titleText.text = string.Format("[2192d6]条件[-] [1800ff]{0}[-]", BaseData.ActionBoxBaseMap[vo.commonActionBox.ActId].First(x => x.HuoId == vo.commonActionBox.HuoId).ConditionDis);
		int conCur = 0;
		// For Condition2 of 5 or more, progress counts down as ConNum2Start - ConNum2Cur (start 50
		// and current 45 give 5); otherwise it is ConNum2Cur - ConNum2Start. Progress is shown
		// against ConNum2 only when isRequestOpen is true.
		if (vo.commonActionBox.Condition2 >= 5) {
			conCur = vo.commonActionBox.ConNum2Start - vo.commonActionBox.ConNum2Cur;
		} else {
			conCur = vo.commonActionBox.ConNum2Cur - vo.commonActionBox.ConNum2Start;
		}
		requestText.text = string.Format("[2192d6]任务要求[-] [2192d6]{0}[-][008d2b]{1}[-]", vo.isRequestOpen == false ?"未达到任务要求": BaseData.ActionBoxBaseMap[vo.commonActionBox.ActId].First(x => x.HuoId == vo.commonActionBox.HuoId).Require,vo.isRequestOpen == false? string.Empty : conCur  + "/" + vo.commonActionBox.ConNum2);
		boxImage.spriteName = BaseData.ActionBoxBaseMap[vo.commonActionBox.ActId].First(x => x.HuoId == vo.commonActionBox.HuoId).Icon_id.ToString();
	}
}
