/// <summary>
/// Floating combat-text element. updateData applies a BattleDamageItemVo's label and sprite
/// settings and places the item at the computed UI position. It then plays an upward tween and
/// hides the item once the tween and an extra delay have passed.
/// </summary>
public class BattleDamageItem : BaseItemRender
{
	public UILabel lab;
	public UISprite sprite;
	public TweenPosition tweenPosition;
	
	private bool isInit = false;
	
	private void init()
	{
		if (isInit == true)
		{
			return;
		}
		
		isInit = true;
		tweenPosition = GetComponent<TweenPosition>();
		Utils.setUiItemWithSameName(this, new string[]{"lab", "sprite"}, string.Empty);
	}

	private void Awake()
	{
		init();
	}
	
	public override void updateData(System.Object data)
	{
		base.updateData(data);
		init();
		
		var battleDamageItemVo = data as BattleDamageItemVo;
		if(battleDamageItemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		
		gameObject.SetActive(true);

		sprite.gameObject.SetActive(battleDamageItemVo.showSprite);
		sprite.spriteName = battleDamageItemVo.strSprite;
		sprite.transform.localPosition = battleDamageItemVo.spritePosition;
		sprite.MakePixelPerfect();

		lab.gameObject.SetActive(battleDamageItemVo.showLabel);
		lab.pivot = battleDamageItemVo.labPivot;
		lab.text = battleDamageItemVo.strLab;
		lab.color = battleDamageItemVo.labColor;
		lab.transform.localPosition = battleDamageItemVo.labPosition;
		
		// The world position is set first so the localPosition read below reflects it. The tween
		// then runs from that spot to 200 units higher on local y.
		transform.position = battleDamageItemVo.itemPosition;
		tweenPosition.from = transform.localPosition;
		tweenPosition.to = transform.localPosition+new UnityEngine.Vector3(0,200,0);
		tweenPosition.ResetToBeginning();
		tweenPosition.PlayForward();
		
        // Stopping earlier coroutines means a reused item is hidden only by the latest timer. The
        // delay is tween duration plus tween delay plus DelayHideAfterShow, so 1 + 0 + 0.5 hides
        // the item after 1.5 seconds.
        StopAllCoroutines();
		StartCoroutine(Utils.callFuncAfterDelayTime(tweenPosition.duration + tweenPosition.delay + battleDamageItemVo.DelayHideAfterShow, ()=>
		{
            gameObject.SetActive(false);
        }));
	}
}
