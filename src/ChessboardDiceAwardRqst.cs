/// <summary>
/// Sends a single id under the ChessboardDiceAward message, wrapped in its request type inside a
/// new protocol.Request.
/// </summary>
public class ChessboardDiceAwardRqst : BaseRqst
{
	public ChessboardDiceAwardRqst(int id) : base(protocol.MSG.ChessboardDiceAward)
	{
		request = new protocol.Request();
		protocol.ChessboardDiceAwardRequest chessboardDiceAwardRequest = new protocol.ChessboardDiceAwardRequest();
		chessboardDiceAwardRequest.id = id;
		request.chessboardDiceAwardRequest = chessboardDiceAwardRequest;
	}
}
