/*
 * Row data and renderer for the bag tip list, built either from a red-bag claim log or from a
 * supply-request helper entry.
 */
using UnityEngine;
using protocol;
using System;

public class UserLuckyBagItemVo:BaseUserItemVo
{
	public int money;
	public string uid;
	public DateTime time;
	public string name;
	public int size;
	public UserLuckyBagItemVo (CommonArmyRedLog commonArmyRedLog):base (commonArmyRedLog.name, commonArmyRedLog.headImage, commonArmyRedLog.headBoxId, commonArmyRedLog.vipLevel)
	{
		money = commonArmyRedLog.coin;
		uid = commonArmyRedLog.uid;
		// Red type 0 uses sprite "s_1" and any other type uses "s_2", drawn at size 26.
		name = (int)commonArmyRedLog.armyRedType == 0 ? "s_1" : "s_2";
		size = 26;
		time = Proxy.timeProxy.getDateTime (commonArmyRedLog.getTimeUnix);
	}

    public UserLuckyBagItemVo(CommonArmyRequestHelpInfo commonArmyRedLog)
        : base(commonArmyRedLog.name, commonArmyRedLog.headImage, commonArmyRedLog.headBoxId, 1) {
            // Helper rows pass vip level 1 to the base item, always show an amount of 1, use a
            // sprite chosen by the current request's goods entry and are drawn at size 36.
            money = 1;
            uid = commonArmyRedLog.uid;
            name = string.Format("s_13_{0}", BaseData.ArmyGoodBaseMap[Proxy.luckyBagTipProxy.goodId].ActionToolId);
            size = 36;
            time = Proxy.timeProxy.getDateTime(commonArmyRedLog.unix);
    }
}

public class UserLuckyBagItem : BaseUserItem {
	public UILabel timeLabel;
	public UILabel moneyLabel;
	public UISprite moneyIcon;
	protected override void initItem()
	{
		base.initItem ();
		Utils.setUiItemWithSameName (this, new string[] {
			"moneyLabel",
			"timeLabel",
			"moneyIcon"
		}, string.Empty);
	}
	
	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		var vo = data as UserLuckyBagItemVo;
		
		if (vo == null) {
			this.gameObject.SetActive (false);
			return;
		} else {
			this.gameObject.SetActive (true);
		}
		moneyLabel.text = vo.money.ToString ();
		moneyIcon.spriteName = vo.name;
		moneyIcon.width = vo.size;
		moneyIcon.height = vo.size;
		// Fields are not zero-padded, so month 3, day 7 at 9:05 shows as "3-7 9:5".
		timeLabel.text = string.Format ("{0}-{1} {2}:{3}", vo.time.Month, vo.time.Day, vo.time.Hour, vo.time.Minute);
	}
}
