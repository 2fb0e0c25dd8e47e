/*
 * Shows one recharge option in a grid and opens an external payment program when it is clicked.
 * BlueMoneyItemVo carries the price, id, bonus, description and diamond count, either passed in
 * directly or copied from a RechargeBaseVo. BlueMoneyItem fills its labels from the vo and hides
 * the description once that id is in the proxy's moneyList.
 */
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class BlueMoneyItemVo
{
    public int moneyNum;
    public int index;
    public int moneyGiftNum;
    public string des;
    public int diam;
    public BlueMoneyItemVo(int moneyNum, int index, int moneyGiftNum, string des, int diam)
    {
        this.moneyNum = moneyNum;
        this.index = index;
        this.moneyGiftNum = moneyGiftNum;
        this.des = des;
        this.diam = diam;
    }
    /// <summary>
    /// Rmb maps to moneyNum, Id to index, DiamSend to moneyGiftNum, and Diam to diam.
    /// </summary>
    public BlueMoneyItemVo(RechargeBaseVo vo)
    {
        moneyNum = vo.Rmb;
        index = vo.Id;
        moneyGiftNum = vo.DiamSend;
        des = vo.Des;
        diam = vo.Diam;


    }
}

public class BlueMoneyItem : BaseItemRender
{
    public UISprite itemIcon;
    public UILabel title;
    public UILabel title2;
    public UILabel title3;
    public BlueMoneyItemVo vo;
    bool isInit = false;
    protected void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "title", "title2", "title3", "itemIcon" }, string.Empty);

        UIEventListener.Get(gameObject).onClick = onClick;
    }
    void Awake()
    {
        init();
    }

    /// <summary>
    /// Launches webPay.exe from the folder above the data path. The URL argument ends with the
    /// user's uid and this item's index separated by '|', so vo must already have been set by
    /// updateData.
    /// </summary>
    private void onClick(GameObject go)
    {
        string path = Application.dataPath + "/../webPay.exe";
        string data = "http://minigame.qq.com/plat/social_hall/app_frame/index_v2.html?appid=YOUR_APP_ID&param=pay|" + Model.userVo.uid + "|" + vo.index;
        Process.Start(path, data);
    }
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as BlueMoneyItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // The icon sprite is named after the recharge id (id 3 uses sprite "3") and is then
        // resized to its pixel size.
        itemIcon.spriteName = vo.index.ToString();
        itemIcon.MakePixelPerfect();
        title.text = string.Format("{0}钻石", vo.diam);
        title2.text = vo.des;
        // The description shows only while the id is absent from moneyList, which gains the id
        // after a recharge response.
        title2.gameObject.SetActive(!Proxy.qqBlueMoneyProxy.moneyList.Contains(vo.index));
        title3.text = string.Format("￥{0}", vo.moneyNum);
    }
}
