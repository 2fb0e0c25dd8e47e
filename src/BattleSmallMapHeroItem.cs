/*
 * Places a minimap marker for a HeroBase: updateData picks the sprite, depth and size, then Update
 * copies the hero's world position times Utils.scale each frame. A dead hero of heroType 2
 * destroys its own marker.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;
using System;
using UnityEngine;

public class BattleSmallMapHeroItem : BaseItemRender
{
	public UISprite bg;

	private bool isInit;

	private HeroBase hc;

	/// <summary>
	/// The isInit guard lets Awake and every updateData call this while the lookup runs once.
	/// </summary>
	private void init()
	{
		if (this.isInit)
		{
			return;
		}
		this.isInit = true;
		Utils.setUiItemWithSameName(this, new string[]
		{
			"bg"
		}, string.Empty);
	}

	private void Awake()
	{
		this.init();
	}

	private void Update()
	{
		if (this.hc == null)
		{
			return;
		}
		if (this.hc.heroType == 2 && !this.hc.Alive)
		{
			base.gameObject.SetActive(false);
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
		base.transform.localPosition = new Vector3(this.hc.transform.position.x * Utils.scale, this.hc.transform.position.y * Utils.scale, 0f);
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		this.init();
		this.hc = (data as HeroBase);
		if (this.hc == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		// The player's own uid gives self; otherwise ONE_VS_ALL or a different team gives enemy,
		// and the same team gives friend. Observers instead see team 1 as friend and all others as
		// enemy, or everyone as enemy in ONE_VS_ALL.
		string text = (!this.hc.Uid.Equals((ObscuredString)AppDelegate.UID)) ? ((SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ONE_VS_ALL || (int)this.hc.TeamId != (int)SingtonMgr.gameManager.MyTeamId) ? "enemy" : "friend") : "self";
		if (Model.battleVo.isObserver)
		{
			text = ((SingtonMgr.gameManager.BattleType != BATTLE_TYPE.ONE_VS_ALL) ? (((int)this.hc.TeamId != 1) ? "enemy" : "friend") : "enemy");
		}
		// Size comes from this first choice only; the overrides below change the sprite and depth
		// but not the size.
		Vector2 vector = (!text.Equals("enemy")) ? new Vector2(19f, 16f) : new Vector2(16f, 16f);
		this.bg.spriteName = string.Format("battle_{0}", text);
		this.bg.depth = 7;
		if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.SPECIAL_TASK)
		{
			if (this.hc.isMonster)
			{
				this.bg.spriteName = "battle_enemy";
				this.bg.depth = 10;
			}
			else if (this.hc.heroType == 2)
			{
				this.bg.spriteName = "battle_enemy";
				this.bg.depth = 10;
			}
			else if (this.hc.heroType == 4)
			{
				this.bg.spriteName = "miner";
				this.bg.depth = 10;
			}
			else if (!this.hc.Uid.Equals((ObscuredString)AppDelegate.UID))
			{
				this.bg.spriteName = "battle_friend";
				this.bg.depth = 10;
			}
			// Checked after the chain, so isBoss wins over every other special-task sprite.
			if (this.hc.isBoss)
			{
				this.bg.spriteName = "monster3";
				this.bg.depth = 10;
			}
		}
		// Example: maxDeadTimes 3 and deadTimes 3 leave 0, so a dead team-1 hero shows the dead
		// sprite.
		if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE && (int)this.hc.TeamId == 1 && !this.hc.Alive && (int)this.hc.maxDeadTimes - (int)this.hc.deadTimes <= 0)
		{
			this.bg.spriteName = "dead";
			this.bg.depth = 10;
		}
		this.bg.width = (int)vector.x;
		this.bg.height = (int)vector.y;
		// Places the marker at once rather than waiting for the next frame.
		this.Update();
	}
}
