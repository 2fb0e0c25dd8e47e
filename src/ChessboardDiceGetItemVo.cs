/// <summary>
/// Display data for one dice task, built from the config row and the server progress for the same
/// id.
/// </summary>
public class ChessboardDiceGetItemVo
{
	public string labCount;
	public string labTitle;
	public ChessboardDiceGetItemState currentState;
	public int gainType;
	public int id;
	public ChessboardDiceGetItemVo(int id)
	{
		ChessboardDiceBaseVo chessboardDiceBaseVo = BaseData.ChessboardDiceBaseMap[id];
		// Null before the info response arrives or for an id the server does not list; the row then
		// shows no progress (0, go).
		protocol.CommonChessboardDiceInfo commonChessboardDiceInfo = Proxy.chessboardDiceProxy.getCommonChessboardDiceInfo(id);
		this.id = id;
		this.gainType = chessboardDiceBaseVo.GainType;
		// Gain type 1 shows the intro text as it is; other types format the current progress count
		// into it.
		this.labTitle = ((chessboardDiceBaseVo.GainType == 1) ? chessboardDiceBaseVo.Intro : string.Format(chessboardDiceBaseVo.Intro, (commonChessboardDiceInfo != null) ? commonChessboardDiceInfo.GainNum : 0));
		this.labCount = chessboardDiceBaseVo.DiceNum.ToString();
		// Without progress or below the target count it is go; at or above the target it is canGet
		// until taken, then geted.
		this.currentState = ((commonChessboardDiceInfo == null || commonChessboardDiceInfo.GainNum < chessboardDiceBaseVo.GainParameter) ? ChessboardDiceGetItemState.go : ((!commonChessboardDiceInfo.IsTake) ? ChessboardDiceGetItemState.canGet : ChessboardDiceGetItemState.geted));
	}
}
