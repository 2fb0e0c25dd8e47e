/*
 * Shows the escape penalty stored on EscapeTipProxy. Both buttons only hide the view.
 */
using UnityEngine;

public class EscapeTipView : UIBaseView { 
    public GameObject btnEnter;
    public GameObject btnClose;

    bool isInit = false;
    public UILabel escapeLabeOne;
    public UILabel escapeLabeTwo;

    public EscapeTipView()
    {
    }

    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[]{
            "btnEnter"}, "btn");
        Utils.setUiItemWithSameName(this, new string[]{
			"btnClose",
			"escapeLabeOne",
			"escapeLabeTwo"}, string.Empty);


        UIEventListener.Get(btnEnter).onClick = onClickEnter; ;
        UIEventListener.Get(btnClose).onClick = onClickClose; ;
    }

    void onClickEnter(GameObject go)
    {
        hide();
    }

    void onClickClose(GameObject go)
    {
        hide();
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        base.show();
        redraw();
    }

    void redraw()
    {
		// The battle name comes from OpenBaseMap keyed by the battle type's integer value.
		escapeLabeOne.text=string.Format("经核实，您在{0}中有逃跑行为，将对您进行以下处理", 
            BaseData.OpenBaseMap[(int)Proxy.escapeTipProxy.battleEsacpe.battleType].Name);
        // The term depends on whether the type is MAX_RANK; a score of 15 shows as a red "-15".
        escapeLabeTwo.text = string.Format("{0} [FF0000FF]-{1}[-]", 
            Proxy.escapeTipProxy.battleEsacpe.battleType== protocol.BATTLE_TYPE.MAX_RANK? "段位" : "军衔",
            Proxy.escapeTipProxy.battleEsacpe.score);
    }
}
