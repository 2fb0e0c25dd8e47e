/*
 * Plays the dice board. show asks the server for board info and draws the squares, the chess and
 * the dice count. A start click sends one roll request, and rollPending blocks further clicks
 * until the proxy calls rollDice with the server's target. A coroutine shows the dice face, then
 * the chess tweens one square at a time along each square's NextId. It stops after reaching the
 * target; only then is the stored reward update applied and the cached position moved to the
 * target. While showMove is set, start, back and the earn panel are blocked; hide destroys the
 * whole object.
 */
using protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class ChessboardDiceView : ModuleBaseView
{
	public ChessboardDiceGetPanel chessboardDiceGetPanel;
	public TweenPosition chess;
	public UILabel labCount;
	public UISprite startDice;
	public UISprite dice;
	public GameObject btnAdd;
	public GameObject btnStart;
	public GameObject btnBack;
	public GameObject diceEffect;
	public GameObject addRed;
	public DataGroup boardGrid;
	/// <summary>
	/// True from rollDice until the chess reaches the target square.
	/// </summary>
	private bool showMove;
	/// <summary>
	/// Set when a roll request is sent and cleared by rollDice, so one click sends one request.
	/// </summary>
	private bool rollPending;
	/// <summary>
	/// Square the chess is tweening toward during the walk, advanced by NextId after each tween.
	/// </summary>
	private int currentId;
	private int targetId;
	public List<ChessboardDiceBoardItemVo> boardList = new List<ChessboardDiceBoardItemVo>();
	private void Awake()
	{
		Utils.addUIItemComponent(this, new string[]
		{
			"chessboardDiceGetPanel"
		}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[]
		{
			"btnStart",
			"btnBack",
			"boardGrid",
			"chess",
			"btnAdd",
			"diceEffect"
		}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[]
		{
			"labCount",
			"addRed"
		}, "btnAdd");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"startDice"
		}, "btnStart");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"dice"
		}, "diceEffect");
		this.boardGrid.init(this.boardList, typeof(ChessboardDiceBoardItem));
		UIEventListener.Get(this.btnStart).onClick = new UIEventListener.VoidDelegate(this.onClickStart);
		UIEventListener.Get(this.btnBack).onClick = new UIEventListener.VoidDelegate(this.onClickBack);
		UIEventListener.Get(this.btnAdd).onClick = new UIEventListener.VoidDelegate(this.onClickAdd);
		EventDelegate.Add(this.chess.onFinished, new EventDelegate.Callback(this.onChessMoveFinished));
	}
	private void onClickStart(GameObject go)
	{
		if (this.showMove || this.rollPending)
		{
			return;
		}
		if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.CHESSBOARD_DICE, 1, true))
		{
			return;
		}
		this.rollPending = true;
		new BaseRqst(MSG.ChessboardDiceDo).send();
	}
	private void onClickBack(GameObject go)
	{
		if (this.showMove)
		{
			return;
		}
		Proxy.chessboardDiceProxy.hide();
	}
	private void onClickAdd(GameObject go)
	{
		if (this.showMove)
		{
			return;
		}
		this.chessboardDiceGetPanel.show();
	}
	public override void show()
	{
		base.show();
		// Reset so the start button shows the first dice face until a roll happens.
		Proxy.chessboardDiceProxy.diceCount = 1;
		new BaseRqst(MSG.ChessboardDiceInfo).send();
		this.diceEffect.SetActive(false);
		this.chessboardDiceGetPanel.hide();
		Proxy.userMoneyProxy.show();
		this.redraw();
	}
	public override void hide()
	{
		Proxy.userMoneyProxy.hide();
		UnityEngine.Object.Destroy(base.gameObject);
	}
	public void rollDice(int currentId, int targetId)
	{
		this.rollPending = false;
		this.showMove = true;
		// The walk starts from the cached info position, which still holds the pre-roll square
		// until the walk ends.
		this.currentId = Proxy.chessboardDiceProxy.chessboardDiceInfoResponse.chessboardId;
		this.targetId = targetId;
		this.startRoll();
	}
	private void startRoll()
	{
		this.diceEffect.SetActive(true);
		base.StartCoroutine(this.delayMove());
	}
	private IEnumerator delayMove()
	{
		yield return new WaitForSeconds(0.6f);
		// Squares passed, wrapping past the last id. With 42 entries in the table, going from 40
		// to 3 gives 42 + 3 = 45, so the dice shows 45 - 40 = 5; going from 5 to 9 shows 4.
		int steps = (this.targetId < this.currentId) ? (BaseData.ChessboardDrawBaseMap.Count + this.targetId) : this.targetId;
		Proxy.chessboardDiceProxy.diceCount = steps - this.currentId;
		this.redrawDice();
		yield return new WaitForSeconds(0.6f);
		this.diceEffect.SetActive(false);
		this.redrawStartDice();
		this.tryMoveChess();
	}
	private void onChessMoveFinished()
	{
		ChessboardDrawBaseVo chessboardDrawBaseVo = BaseData.ChessboardDrawBaseMap[this.currentId];
		// Each finished tween advances one square and either starts the next tween or ends the
		// walk.
		this.currentId = chessboardDrawBaseVo.NextId;
		this.tryMoveChess();
	}
	private void tryMoveChess()
	{
		ChessboardDrawBaseVo chessboardDrawBaseVo = BaseData.ChessboardDrawBaseMap[this.targetId];
		// The walk ends once currentId has gone one past the target. For example, from 5 to 7,
		// with each NextId one higher, tweens go to 5, 6 and 7, and the walk stops when currentId
		// becomes 8.
		if (this.currentId == chessboardDrawBaseVo.NextId)
		{
			this.showMove = false;
			Model.userVo.update(Proxy.chessboardDiceProxy.doCommonUpdate);
			Proxy.rewardTipProxy.updateReward(Proxy.chessboardDiceProxy.doCommonUpdate);
			if (Proxy.rewardTipProxy.rewardCommonItems.Count > 0)
			{
				Proxy.rewardTipProxy.show();
			}
			// Updating the cache makes the next roll and the next redrawChess start from the
			// target.
			Proxy.chessboardDiceProxy.chessboardDiceInfoResponse.chessboardId = this.targetId;
		}
		else
		{
			this.chess.from = this.chess.transform.localPosition;
			// Converts the square's world position into the chess parent's local space, since
			// TweenPosition works on local position.
			this.chess.to = this.chess.transform.parent.InverseTransformPoint(this.getChessPosition(this.currentId));
			this.chess.ResetToBeginning();
			this.chess.PlayForward();
		}
	}
	public void redraw()
	{
		this.redrawBoardGrid();
		this.redrawChess();
		this.redrawStartDice();
		this.redrawAdd();
		this.redrawAddRed();
	}
	private void redrawBoardGrid()
	{
		this.boardList.Clear();
		foreach (int key in BaseData.ChessboardDrawBaseMap.Keys)
		{
			this.boardList.Add(new ChessboardDiceBoardItemVo(key, false, 0, false));
		}
		this.boardGrid.flushData();
	}
	private void redrawChess()
	{
		protocol.ChessboardDiceInfoResponse chessboardDiceInfoResponse = Proxy.chessboardDiceProxy.chessboardDiceInfoResponse;
		if (chessboardDiceInfoResponse != null)
		{
			this.chess.transform.position = this.getChessPosition(chessboardDiceInfoResponse.chessboardId);
		}
	}
	private void redrawStartDice()
	{
		this.startDice.spriteName = string.Format("dice{0}", Proxy.chessboardDiceProxy.diceCount);
	}
	private void redrawDice()
	{
		this.dice.spriteName = string.Format("dice{0}", Proxy.chessboardDiceProxy.diceCount);
	}
	public void redrawAdd()
	{
		this.labCount.text = Model.userVo.getItemValue(ITEM_TYPE.CHESSBOARD_DICE).ToString();
	}
	public void redrawAddRed()
	{
		this.addRed.SetActive(Model.redTipVo.isNotice(NOTICE_KEY.CHESSBOARD));
	}
	private Vector3 getChessPosition(int id)
	{
		// Square ids map to grid views by id - 1, so id 1 is the first view; ids outside the view
		// count throw.
		ChessboardDiceBoardItem chessboardDiceBoardItem = this.boardGrid.views[id - 1] as ChessboardDiceBoardItem;
		return chessboardDiceBoardItem.transform.position;
	}
}
