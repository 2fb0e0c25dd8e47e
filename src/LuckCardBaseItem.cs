/*
 * Builds the display data for a lucky-draw card from a server item and draws it as a two-faced
 * card that can flip and shuffle. The value object picks a portrait, medal or plain icon layout by
 * item type. The renderer binds its child widgets once, copies the value object into them, and
 * sets each face's rotation tween from a packed Vector4. Subclasses call turn to flip between
 * faces and run delayRuffle to slide the card to the centre and back, and they read isRuffle to
 * block input while it runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class LuckCardBaseItemVo {
	public string card;
	public string labName;
	public string bg;
	public string hero;
	public string icon;
	public string bgLevel;
	public string level;
	public LuckCardBaseItemState currentState;
	public bool twice;
	public bool isNormal;
	public bool experience;
	public int nameFontSize;
	public Vector2 iconSize;
	public CommonItem item;

	public LuckCardBaseItemVo(CommonLuckItem commonLuckItem) {
		item = commonLuckItem.item;
		int colour = commonLuckItem.colour;

		// Hero and trial-hero items show the portrait of the hero's base skin, skins show their
		// own portrait, medals show an icon plus frame sprites chosen by medal type and level, and
		// every other type shows a plain icon with a larger name font.
		switch (item.ItemType) {
		case ITEM_TYPE.HERO:
		case ITEM_TYPE.HERO_TEST:
		case ITEM_TYPE.HERO_TEST_DAY:
			currentState = LuckCardBaseItemState.hero;
			icon = string.Empty;
			hero = Proxy.heroProxy.getSkinShowIcon (Model.userVo.getBaseSkinId (item.ItemId));
			nameFontSize = 18;
			iconSize = new Vector2 (93, 93);
			break;
		case ITEM_TYPE.SKIN:
		case ITEM_TYPE.SKIN_TEST:
			currentState = LuckCardBaseItemState.hero;
			icon = string.Empty;
			hero = Proxy.heroProxy.getSkinShowIcon (item.ItemId);
			nameFontSize = 18;
			iconSize = new Vector2 (93, 93);
			break;
		case ITEM_TYPE.MEDAL_ID:
			currentState = LuckCardBaseItemState.medal;
			icon = Proxy.userProxy.getItemIcon (item);
			MedalBaseVo medalBaseVo = BaseData.MedalBaseMap [item.ItemId];
			level = string.Format("medal_{0}_{1}", medalBaseVo.Type, medalBaseVo.Lv);
			bgLevel = string.Format("medal_{0}", medalBaseVo.Type);
			hero = string.Empty;
			nameFontSize = 18;
			iconSize = new Vector2 (75, 86);
			break;
		default:
			currentState = LuckCardBaseItemState.icon;
			icon = Proxy.userProxy.getItemIcon (item);
			hero = string.Empty;
			nameFontSize = 24;
			iconSize = new Vector2 (93, 93);
			break;
		}

		// Cards start face-up; subclasses clear isNormal so that updateData shows the back
		// instead.
		isNormal = true;
		twice = false;
		// For an item named N with a count of 5 this gives NX5; colour 3 gives card_3 and
		// cardBg_3.
		labName = string.Format ("{0}X{1}", Proxy.userProxy.getItemName (item), item.ItemNum);
		card = string.Format("card_{0}", colour);
		experience = Model.userVo.isExperience (item.ItemType, item.ItemId);
		bg = string.Format("cardBg_{0}", colour);
	}
}

public class LuckCardBaseItem : BaseItemRender {
	private UIState uiState;
	public UISprite card;
	public UISprite hero;
	public UISprite bg;
	public UISprite icon;
	public UISprite bgLevel;
	public UISprite level;
	public GameObject twice;
	public GameObject experience;
	public UILabel labName;
	public TweenRotation front;
	public TweenRotation back;
	public TweenPosition up;
	protected TweenPosition tweenPosition;
	private bool isInit;
	protected Vector3 initPosition;
	/// <summary>
	/// Each Vector4 packs (start Y angle, end Y angle, duration, delay) for one face's
	/// TweenRotation, as unpacked by initRotation.
	/// </summary>
	protected Vector4 backRotation;
	protected Vector4 frontRotation;
	private LuckCardBaseItemVo vo;
	protected bool isRuffle;

	protected void init() {
		if (isInit) {
			return;
		}

		isInit = true;

		initItem ();
	}

	protected virtual void initItem() {
		tweenPosition = gameObject.GetComponent<TweenPosition> ();
		uiState = gameObject.GetComponent<UIState> ();
		// The face widgets sit under up/front, the two face tweens under up, and up itself
		// directly under this object.
		Utils.setUiItemWithSameName(this, new string[]{ "twice", "icon", "labName", "card", "hero", "experience", "bg", "level", "bgLevel"}, "up/front");
		Utils.setUiItemWithSameName(this, new string[]{ "back", "front"}, "up");
		Utils.setUiItemWithSameName(this, new string[]{ "up"}, string.Empty);
		initPosition = transform.localPosition;
		// The front data turns a face from 0 to 90 degrees in 0.2 s with no delay. The back data
		// starts after a 0.2 s delay, so the incoming face begins to turn just as the outgoing
		// face is edge-on.
		frontRotation = new Vector4 (0, 90, 0.2f, 0);
		backRotation = new Vector4 (270, 360, 0.8f, 0.2f);
		UIEventListener.Get (gameObject).onClick = onClickItem;
	}

	protected virtual void onClickItem(GameObject go) {

	}

	void Awake() {
		init ();
	}

	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		vo = data as LuckCardBaseItemVo;
		
		if (vo == null) {
			gameObject.SetActive (false);
			return;
		}
		
		gameObject.SetActive (true);
		// The state name is the enum member's name: hero, medal or icon.
		uiState.ChangeToState (vo.currentState.ToString ());
		twice.SetActive (vo.twice);
		icon.spriteName = vo.icon;
		icon.width = (int)vo.iconSize.x;
		icon.height = (int)vo.iconSize.y;
		labName.text = vo.labName;
		labName.fontSize = vo.nameFontSize;
		card.spriteName = vo.card;
		hero.spriteName = vo.hero;
		experience.SetActive (vo.experience);
		bg.spriteName = vo.bg;
		level.spriteName = vo.level;
		bgLevel.spriteName = vo.bgLevel;

		// Resetting both tweens puts the front face at 0 degrees and the back face at 270, so the
		// card reads face-up.
		initRotation (front, frontRotation);
		initRotation (back, backRotation);

		// Jumping both faces to their end angles (front at 90, back at 360) leaves the card
		// face-down without any animation.
		if (!vo.isNormal) {
			front.transform.localEulerAngles = front.to;
			back.transform.localEulerAngles = back.to;
		}
	}

	protected void initRotation(TweenRotation tweenRotation, Vector4 rotationData) {
		tweenRotation.from = new Vector3 (0, rotationData.x, 0);
		tweenRotation.to = new Vector3 (0, rotationData.y, 0);
		tweenRotation.transform.localEulerAngles = tweenRotation.from;
		tweenRotation.duration = rotationData.z;
		tweenRotation.delay = rotationData.w;
	}

	/// <summary>
	/// Slides the card from its start position to the parent's origin and back. It waits 0.6 s,
	/// then moves at 1800 units per second after the given delay (a card 360 units out takes 0.2
	/// s). The reverse starts reverseTime seconds after the forward play, and isRuffle is cleared
	/// 0.3 s after the return time has passed.
	/// </summary>
	protected IEnumerator delayRuffle(float delay, float reverseTime) {
		isRuffle = true;
		yield return new WaitForSeconds (0.6f);
		float duration = transform.localPosition.magnitude / 1800;
		tweenPosition.from = initPosition;
		tweenPosition.to = new Vector3 (0, 0, 0);
		tweenPosition.duration = duration;
		tweenPosition.delay = delay;
		tweenPosition.PlayForward ();
		yield return new WaitForSeconds (reverseTime);
		tweenPosition.PlayReverse ();
		yield return new WaitForSeconds (duration);
		yield return new WaitForSeconds (0.3f);
		isRuffle = false;
	}

	/// <summary>
	/// The first tween gets the delayed back data and ends at 360, so its face comes into view; the
	/// second gets the front data and turns away to 90. So turn(front, back) shows the front face
	/// and turn(back, front) shows the back.
	/// </summary>
	protected void turn(TweenRotation frontTween, TweenRotation backTween) {
		showRotationTween(frontTween, backRotation);
		showRotationTween(backTween, frontRotation);
	}

	private void showRotationTween(TweenRotation tweenRotation, Vector4 rotationData) {
		initRotation (tweenRotation, rotationData);
		// Resetting before enabling replays the tween from its new start angle even when it has
		// already run.
		tweenRotation.ResetToBeginning ();
		tweenRotation.enabled = true;
	}
}
