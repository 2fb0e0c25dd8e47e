/*
 * Builds the display data for one board square from either the drop table or the chessboard draw
 * table.
 */
using protocol;
using UnityEngine;
public class ChessboardDiceBoardItemVo
{
	public RewardItemVo rewardItemVo;
	public Vector3 boardPosition;
	public bool bUseSelfPos;
	public ChessboardDiceBoardItemVo(int id, bool bUseDropData = false, int posIndex = 0, bool useSelfPos = false)
	{
		// The drop branch uses the minimum drop count and places the square by posIndex. The draw
		// branch places it by its own id and leaves the reward null when RewardType is 0. A
		// missing id makes the dictionary lookup throw.
		if (bUseDropData)
		{
			DropBaseVo dropBaseVo = BaseData.DropBaseMap[id];
			this.rewardItemVo = new RewardItemVo(dropBaseVo.ItemType, dropBaseVo.ItemId, dropBaseVo.ItemNumMin);
			this.boardPosition = Model.chessboardDiceVo.getBoardPosition(posIndex);
		}
		else
		{
			ChessboardDrawBaseVo chessboardDrawBaseVo = BaseData.ChessboardDrawBaseMap[id];
			this.rewardItemVo = ((chessboardDrawBaseVo.RewardType == 0) ? null : new RewardItemVo((ITEM_TYPE)chessboardDrawBaseVo.RewardType, chessboardDrawBaseVo.RewardId, chessboardDrawBaseVo.RewardNum));
			this.boardPosition = Model.chessboardDiceVo.getBoardPosition(id);
		}
		// When true, the renderer keeps its scene position and ignores boardPosition.
		this.bUseSelfPos = useSelfPos;
	}
}
