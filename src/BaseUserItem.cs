/*
 * Renders one user entry from a BaseUserItemVo: the avatar as either a sprite or a texture set
 * from headImage, the head-box frame and its animation, the name, the VIP label, the chat bubble
 * with optional animated and decoration layers, and the bubble name. On the first updateData call
 * the widget fields are bound once through initItem. Every call after that either hides the object
 * for non-matching data or copies the vo's fields onto whichever widgets exist. The vo makes every
 * choice of sprite, animation prefix and material flag, so this class only applies them.
 */
using UnityEngine;
using protocol;

public class BaseUserItem : BaseItemRender
{
	public UISprite icon;
	public UISprite bgIcon;
	public UISprite blueVip;
	public UISprite bubble;
	public UISpriteAnimation bgEffect;
	public UISpriteAnimation bubbleEffect;
    public UISpriteAnimation bubbleDecoEffect;
	public UITexture pIcon;
	public UILabel labName;
	public UILabel labVip;
	public UILabel labBubbleName;
	public GameObject vip;
	public GameObject blueVipYear;
    public UILabel Txt_LikeNum;

    /// <summary>
    /// Guards initItem so widget binding runs once per component, not on every data update.
    /// </summary>
    private bool isInit;
    private BaseUserItemVo baseUserItemVo;
	
	public BaseUserItem()
    {
	}

    protected void init()
    {
        if (isInit)
            return;
        isInit = true;
        initItem();
    }
	
	/// <summary>
	/// Virtual so a subclass can bind extra widgets; it runs only through init.
	/// </summary>
	protected virtual void initItem()
    {
		Utils.setUiItemWithSameName(this, new string[] { "bgIcon", "icon", "pIcon","bgEffect" },"icon");
		Utils.setUiItemWithSameName(this, new string[] { "labName","vip" },string.Empty);
		Utils.setUiItemWithSameName(this, new string[] { "labVip" },"vip");
		Utils.setUiItemWithSameName(this, new string[] { "blueVip","blueVipYear" },"blueVip");
		Utils.setUiItemWithSameName(this, new string[] { "bubble","bubbleEffect","labBubbleName"},"bubble");
        Utils.setUiItemWithSameName(this, new string[] { "Txt_LikeNum" }, "Img_LikeNumBg");
        bubbleDecoEffect = Utils.FindChildByType<UISpriteAnimation>(transform, "bubbleDecoEffect");
	}
	
	public override void updateData(object data) 
	{
		base.updateData (data);
        init();

        // A null or non-BaseUserItemVo argument hides the whole item instead of leaving stale
        // content visible.
        this.baseUserItemVo = data as BaseUserItemVo;
        if (this.baseUserItemVo == null)
        {
            gameObject.SetActive(false);
            return;
		}
        gameObject.SetActive(true);
        // Each block is keyed on its lead widget, so a prefab lacking that part skips it;
        // showPIcon picks the sprite icon or the texture, never both.
        if (icon != null)
        {
            pIcon.gameObject.SetActive(baseUserItemVo.showPIcon);
            icon.gameObject.SetActive(!baseUserItemVo.showPIcon);
            icon.spriteName = baseUserItemVo.icon;
        }
        if (bgIcon != null)
        {
			bgIcon.spriteName = baseUserItemVo.bgIcon;
            bgEffect.gameObject.SetActive(baseUserItemVo.showBgEffect);
			bgEffect.namePrefix = baseUserItemVo.bgEffect;
        }
        if (labName != null)
        {
            labName.text = baseUserItemVo.labName;
        }
        // Only when the vo set showPIcon does the texture get assigned, for example for headImage
        // 12345, which the vo routes to texture display.
        if (baseUserItemVo.showPIcon)
        {
            View.ui.setTexture(pIcon, baseUserItemVo.headImage);
        }
        if (vip != null)
        {
			vip.SetActive(baseUserItemVo.showVip);
            labVip.text = baseUserItemVo.strVip;
        }
        if (blueVip != null)
        {
			blueVip.gameObject.SetActive(baseUserItemVo.showBlueVip);
			blueVip.spriteName = baseUserItemVo.strBlueVip;
			blueVipYear.SetActive(baseUserItemVo.showBlueVipYear);
        }
        if (bubble != null)
        {
            bubble.spriteName = baseUserItemVo.bubble;
			bubbleEffect.gameObject.SetActive(baseUserItemVo.showBubbleEffect);
			if(baseUserItemVo.showBubbleEffect){
				bubbleEffect.namePrefix = baseUserItemVo.bubbleEffect;
				// The material is cleared first so an item reused for new data doesn't keep an
				// additive material from earlier data; it is set again only when bAddEffect is
				// true.
				bubbleEffect.GetComponent<UISprite>().material = null;
				if(baseUserItemVo.bAddEffect){
					bubbleEffect.GetComponent<UISprite>().material = View.ui.getUIresMaterialAsset("addShader", 9);
				}
			}
            //雪地气泡
            if (bubbleDecoEffect != null)
            {
                bubbleDecoEffect.gameObject.SetActive(baseUserItemVo.bShowBubbleDecoEffect);
			    if(baseUserItemVo.bShowBubbleDecoEffect){
				    bubbleDecoEffect.namePrefix = baseUserItemVo.bubbleDecoEffect;
                    bubbleDecoEffect.transform.localPosition = baseUserItemVo.bubbleDecoEffectPos;

                    UISprite decoSprite = bubbleDecoEffect.GetComponent<UISprite>();
                    decoSprite.spriteName = baseUserItemVo.bubbleDeco;
                    // Resizes the sprite to the new deco frame's native size before its material
                    // is chosen.
                    decoSprite.MakePixelPerfect();
				    decoSprite.material = null;
				    if(baseUserItemVo.bBubbleDecoAddEffect){
                        decoSprite.material = View.ui.getUIresMaterialAsset("addShader", 9);
				    }
			    }
            }

            if (labBubbleName != null)
			{
	            labBubbleName.text = baseUserItemVo.labBubbleName;
				labBubbleName.color = baseUserItemVo.bubbleNameColor;
			}
        }
	}
}
