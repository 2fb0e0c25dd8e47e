/*
 * Holds the client state for the dice board: the latest info response, the reward update from the
 * most recent roll, and the face shown on the dice. It listens for the info, roll and award
 * replies and for the feature-time and dice-item events. It touches the view only while the view
 * is open. Roll rewards are stored here and applied by the view once the chess has finished
 * moving.
 */
using protocol;
public class ChessboardDiceProxy : UIProxy<ChessboardDiceView>
{
	public ChessboardDiceInfoResponse chessboardDiceInfoResponse;
	public CommonUpdate doCommonUpdate;
	/// <summary>
	/// Face drawn on the dice sprites: reset to 1 when the view opens, and set to the number of
	/// steps after a roll.
	/// </summary>
	public int diceCount = 1;
	public ChessboardDiceProxy()
	{
		base.init();
		MsgManager.Instance.addEventListener(MSG.ChessboardDiceInfo, new VelvitroEvent(this.onChessboardDiceInfo), 0);
		MsgManager.Instance.addEventListener(MSG.ChessboardDiceDo, new VelvitroEvent(this.onChessboardDiceDo), 0);
		MsgManager.Instance.addEventListener(MSG.ChessboardDiceAward, new VelvitroEvent(this.onChessboardDiceAward), 0);
		Model.eventManager.addEventListener(BaseEvent.FeatureTime, new VelvitroEvent(this.onFeatureTime), 0);
		Model.eventManager.addEventListener(ITEM_TYPE.CHESSBOARD_DICE.ToString(), new VelvitroEvent(this.onChessboardDiceUpdate), 0);
	}
	private void onChessboardDiceInfo(GameEventArgs e)
	{
		// Replaces the whole cached response, including the chess position and per-entry progress.
		this.chessboardDiceInfoResponse = (e.data as Message).response.chessboardDiceInfoResponse;
		if (this.view != null && this.view.gameObject.activeInHierarchy)
		{
			this.view.redraw();
		}
	}
	private void onChessboardDiceDo(GameEventArgs e)
	{
		ChessboardDiceDoResponse chessboardDiceDoResponse = (e.data as Message).response.chessboardDiceDoResponse;
		// Stored, not applied, so the player's items and the reward tip change only when the walk
		// animation ends.
		this.doCommonUpdate = chessboardDiceDoResponse.commonUpdate;
		if (this.view != null && this.view.gameObject.activeInHierarchy)
		{
			// The first id is the cached pre-roll square, the second is the square the server
			// moved to.
			this.view.rollDice(this.chessboardDiceInfoResponse.chessboardId, chessboardDiceDoResponse.chessboardId);
		}
	}
	private void onChessboardDiceAward(GameEventArgs e)
	{
		ChessboardDiceAwardResponse chessboardDiceAwardResponse = (e.data as Message).response.chessboardDiceAwardResponse;
		Model.userVo.update(chessboardDiceAwardResponse.commonUpdate);
		Proxy.rewardTipProxy.updateReward(chessboardDiceAwardResponse.commonUpdate);
		Proxy.rewardTipProxy.show();
		// The claimed id comes from the request that was sent, used to find the matching entry.
		ChessboardDiceAwardRequest chessboardDiceAwardRequest = NetManager.Instance.getRqstMessage(MSG.ChessboardDiceAward).request.chessboardDiceAwardRequest;
		CommonChessboardDiceInfo commonChessboardDiceInfo = this.chessboardDiceInfoResponse.list.Find((CommonChessboardDiceInfo a) => a.Id == chessboardDiceAwardRequest.id);
		// Marks the entry taken locally, so the panel redraw shows it as geted without asking for
		// fresh info.
		commonChessboardDiceInfo.IsTake = true;
		if (this.view != null && this.view.chessboardDiceGetPanel.gameObject.activeInHierarchy)
		{
			this.view.chessboardDiceGetPanel.redraw();
		}
		if (this.view != null && this.view.gameObject.activeInHierarchy)
		{
			this.view.redrawAddRed();
		}
	}
	private void onFeatureTime(GameEventArgs e)
	{
		FEATURE_TIME_KEY fEATURE_TIME_KEY = (FEATURE_TIME_KEY)e.data;
		if (fEATURE_TIME_KEY != FEATURE_TIME_KEY.CHESSBOARD_DRAW)
		{
			return;
		}
		if (this.view != null && this.view.gameObject.activeInHierarchy)
		{
			// Info is re-requested only when the board feature's time changes while the view is
			// open.
			new BaseRqst(MSG.ChessboardDiceInfo).send();
		}
	}
	private void onChessboardDiceUpdate(GameEventArgs e)
	{
		if (this.view != null && this.view.gameObject.activeInHierarchy)
		{
			this.view.redrawAdd();
		}
	}
	public CommonChessboardDiceInfo getCommonChessboardDiceInfo(int id)
	{
		// Returns null before any info response or when the response has no list, so callers must
		// handle a missing entry.
		if (this.chessboardDiceInfoResponse == null || this.chessboardDiceInfoResponse.list == null)
		{
			return null;
		}
		return this.chessboardDiceInfoResponse.list.Find((CommonChessboardDiceInfo a) => a.Id == id);
	}
}
