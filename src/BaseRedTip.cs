/*
 * Red-dot notification markers. Each tip registers itself in RedTipManager.allRedTips under a key
 * built from a notice or feature enum, and its needShow flag drives SetActive on an attached
 * GameObject. After init, CommonRedTip recomputes that flag from Model.redTipVo on Login and
 * NoticeGet messages.
 */
using UnityEngine;
using System.Security.Cryptography;
using ProtoBuf;
using protocol;

public class BaseRedTip
{
    private GameObject _view;
    private bool _needShow = false;
    protected string redKey;
    
    public GameObject view
    {
        get { return _view; }
        set
        {
            _view = value;
            if (null != _view)
            {
                _view.SetActive(needShow);
            }
        }
    }

    public bool needShow 
    {
        get { return _needShow; }
        set 
        {
            if (_needShow == value)
            {
                return;
            }
            _needShow = value;
            // Reassigning the view to itself reruns its setter, which pushes the new flag into
            // SetActive.
            view = _view;
        }
    }
    

    public BaseRedTip()
    {
    }

    public void initSet(protocol.NOTICE_KEY noticeKey)
    {
         // Concatenating the enum appends its name to the prefix. A later tip with the same key
         // replaces the earlier one in the map.
         redKey = RedTipManager.notice_ + noticeKey;
         RedTipManager.allRedTips[redKey] = this;
    }

    public void initSet(protocol.FEATURE_TIME_KEY featureTimeKey)
    {
         redKey = RedTipManager.feature_ + featureTimeKey;
         RedTipManager.allRedTips[redKey] = this;
    }

    public virtual void init()
    {

    }
}

public class CommonRedTip : BaseRedTip
{
    public CommonRedTip()
    {
    }

    public override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.Login, new VelvitroEvent(onUpdate));
        MsgManager.Instance.addEventListener(MSG.NoticeGet, new VelvitroEvent(onUpdate));
    }

    private void onUpdate(GameEventArgs e)
    {
        needShow = Model.redTipVo.isNotice(redKey);
    }
}
