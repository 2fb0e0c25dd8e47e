/*
 * Renders one line of the grab log from a SpringLuckBagNameItemVo.
 */
using UnityEngine;

public class SpringLuckBagNameItem : BaseItemRender
{
    public UILabel content;

    bool isInit;


    SpringLuckBagNameItemVo vo;

    void init()
    {
        if (isInit == true)
            return;

        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        { 
            "content",
            
        }, string.Empty);




    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        vo = data as SpringLuckBagNameItemVo;

        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

     

        gameObject.SetActive(true);
        // The [rrggbb]…[-] tags are NGUI colour markup. They highlight the player's name and the
        // item name with its count; the item name comes from Proxy.userProxy by type and id.
        content.text = string.Format("恭喜[00ff3c]{0}[-]抢到[ff0048]{1}X{2}[-]",vo.name, Proxy.userProxy.getItemName(vo.itemType, vo.itemId),vo.itemNum);
    }

}
