/*
 * One row in a list of ways to gain progress. A task row shows the task description and its take
 * count over the limit, while the parameterless row is a shop entry that shows a goto button in
 * place of the count. ValentineGetItem binds its child widgets once and applies a row's data in
 * updateData.
 */
using UnityEngine;

public class ValentineGetItemVo
{
    public string labGet;
    public string labName;
    public bool showGoto;
    public ValentineGetItemVo(EventTaskBaseVo eventTaskBaseVo)
    {
        this.labName = eventTaskBaseVo.dsc;
        // The count reads taken/limit, e.g. 2 taken of a limit of 5 shows "2/5".
        this.labGet = string.Format("{0}/{1}", Proxy.valentineProxy.getTakeNum(eventTaskBaseVo.Id), eventTaskBaseVo.Limit);
        this.showGoto = false;
    }
    public ValentineGetItemVo()
    {
        this.labName = "商城购买";
        this.labGet = string.Empty;
        this.showGoto = true;
    }
}

public class ValentineGetItem : BaseItemRender 
{
    public UILabel labGet;
    public UILabel labName;
    public GameObject btnGoto;

    bool isInit = false;
    void init()
    {
        if(this.isInit)
            return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new[] { "btnGoto", "labName", "labGet" }, string.Empty);
        UIEventListener.Get(this.btnGoto).onClick = onClickGoto;
    }

    void onClickGoto(GameObject go)
    {
        // While Proxy.valentineProxy reports that drawing is in progress, a tip text is shown and
        // the exchange tip stays closed.
        if(Proxy.valentineProxy.isDrawing)
        {
            Proxy.textTipProxy.addText("正在播放动画");
            return;
        }
        Proxy.exchangeTipProxy.show(44);
    }

    void Awake()
    {
        this.init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        this.init();
        ValentineGetItemVo valentineGetItemVo = data as ValentineGetItemVo;
        if (valentineGetItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        // The goto button and the count label are exclusive; exactly one of them is visible.
        this.btnGoto.SetActive(valentineGetItemVo.showGoto);
        this.labGet.gameObject.SetActive(!valentineGetItemVo.showGoto);
        this.labName.text = valentineGetItemVo.labName;
        this.labGet.text = valentineGetItemVo.labGet;
    }
}
