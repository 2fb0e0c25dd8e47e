/*
 * Renders one row of the mail list and reacts to its two clicks. Clicking the row opens the mail.
 * For an unread mail it first marks the mail read locally, stores the id in readMailID for
 * MailProxy.onMailRead and sends a read request. Clicking the check mark adds the id to
 * Proxy.mailProxy.mailIdList or removes it, then redraws the list. Placeholder rows ignore both
 * clicks.
 */
using UnityEngine;

public class MailInfoItem : BaseItemRender
{
    public UISprite mailIsOpen;
    public UISprite selectedMail;
    public UISprite mailLight;
    public UILabel mailTitle;
    public bool isSelected;

    public MailInfoItemVo vo;

    private bool isInit;
    protected virtual void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { 
			"mailIsOpen",
			"selectedMail",
            "mailTitle",
            "mailLight"}, string.Empty);
        isSelected = false;
        UIEventListener.Get(gameObject).onClick = OnClickSelected;
        UIEventListener.Get(selectedMail.gameObject).onClick = OnClickSelectedMail;
    }

    void OnClickSelectedMail(GameObject go)
    {
        if (vo.isNull)
            return;
        isSelected = !isSelected;
        if (isSelected)
        {
            Proxy.mailProxy.mailIdList.Add(vo.mailId);
        }
        else
        {               
            Proxy.mailProxy.mailIdList.Remove(vo.mailId);
        }
        // The list redraw rebuilds every row, and updateData then sets the check sprite from
        // mailIdList.
        Proxy.mailProxy.view.mailPanel.redrawAgain();
    }
    void OnClickSelected(GameObject go)
    {
        if (vo.isNull)
            return;
        isSelected = !isSelected;
        if (vo.isRead == false)
        {
            vo.isRead = true;
            Proxy.mailProxy.readMailID = vo.mailId;
            new MailReadRqst(vo.mailId).send();
            Proxy.mailProxy.mailID = vo.mailId;
            Proxy.mailProxy.view.mailPanel.mailContentPanel.show();
        }
        else
        {
            // For a mail that is already read, no request is sent; the highlight moves and the
            // content opens.
            Proxy.mailProxy.mailID = vo.mailId;
            Proxy.mailProxy.view.mailPanel.redrawAgain();
            Proxy.mailProxy.view.mailPanel.mailContentPanel.show();
        }
    }
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as MailInfoItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        gameObject.GetComponent<UIState>().ChangeToState(vo.isNull ? "hide" : "haveContent");
        mailTitle.text = vo.title;
        mailIsOpen.spriteName = vo.isRead ? "mailIcon_open":"icon";
        mailIsOpen.MakePixelPerfect();
        // Selection is read back from mailIdList, so it survives the grid being rebuilt.
        isSelected = Proxy.mailProxy.mailIdList.Contains(vo.mailId) ? true : false;
        selectedMail.spriteName = Proxy.mailProxy.mailIdList.Contains(vo.mailId) ? "selected" : "unselected"; 
        if (vo.isNull)
        {
            mailLight.gameObject.SetActive(false);
        }
        else
        {
            // Only the row of the mail currently open is highlighted.
            mailLight.gameObject.SetActive(vo.mailId == Proxy.mailProxy.mailID ?  true : false);
        }
        
    }
}
