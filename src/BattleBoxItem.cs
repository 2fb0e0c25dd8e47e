/// <summary>
/// Shows one battle reward box with a sprite named from its type (type 2 gives box2) and two
/// buttons: one moves the box into a slot and one deletes it. Both buttons record the box id on the
/// battle box proxy before sending their request. The move is refused locally with a tip when three
/// or more slots already hold a box, counting slots whose boxTypeId is above 0.
/// </summary>
public class BattleBoxItem : BaseItemRender
{
    private BattleBoxItemVo vo;
    public UISprite boxImage;
    public UnityEngine.GameObject btnGet;
    public UnityEngine.GameObject btnRemove;

    bool isInit = false;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        else
        {
            isInit = true;
            Utils.setUiItemWithSameName(this, new string[] { "boxImage", "btnGet", "btnRemove" });
            UIEventListener.Get(btnGet).onClick = onClickGet;
            UIEventListener.Get(btnRemove).onClick = onClickRemove;
        }
    }
    
    private void onClickRemove(UnityEngine.GameObject go)
    {
        Proxy.battleBoxProxy.selectedBoxId = vo.boxId;
        BattleBoxDeleteRqst rqst = new BattleBoxDeleteRqst(vo.boxId);
        rqst.send();
    }

    private void onClickGet(UnityEngine.GameObject go)
    {
        if (Proxy.battleBoxProxy.commonBoxSlotInfoList.FindAll(x => x.boxTypeId > 0).Count >= 3)
        {
            Proxy.textTipProxy.addText("宝箱槽已满");
            return;
        }

        Proxy.battleBoxProxy.selectedBoxId = vo.boxId;
        BattleBoxIntoSlotRqst rqst = new BattleBoxIntoSlotRqst(vo.boxId);
        rqst.send();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        vo = data as BattleBoxItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        else
        {
            gameObject.SetActive(true);
            boxImage.spriteName = string.Format("box{0}", vo.boxTypeId);
        }
    }
}
