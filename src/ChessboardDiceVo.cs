/*
 * Stores the board layout as a closed loop of 42 squares on a 12 by 7 cell grid, with cells 59.4
 * units wide and 55 high. Each id from 1 to 42 is one cell away from the next, and 42 sits next to
 * 1. A second lookup, replaced as a whole from outside, holds positions set by other code.
 */
using System.Collections.Generic;
using UnityEngine;
public class ChessboardDiceVo
{
	private const float width = 59.4f;
	private const float height = 55f;
	private Dictionary<int, Vector3> boardPositions = new Dictionary<int, Vector3>();
	private Dictionary<int, Vector3> commonBoardPostions = new Dictionary<int, Vector3>();
	public ChessboardDiceVo()
	{
		this.initBoardPositions();
	}
	public Vector3 getBoardPosition(int id)
	{
		// Unknown ids return Vector3.zero rather than throwing.
		return (!this.boardPositions.ContainsKey(id)) ? Vector3.zero : this.boardPositions[id];
	}
	private void initBoardPositions()
	{
		this.boardPositions.Add(1, this.getBoardPoint(0, 0));
		this.boardPositions.Add(2, this.getBoardPoint(1, 0));
		this.boardPositions.Add(3, this.getBoardPoint(2, 0));
		this.boardPositions.Add(4, this.getBoardPoint(3, 0));
		this.boardPositions.Add(5, this.getBoardPoint(3, 1));
		this.boardPositions.Add(6, this.getBoardPoint(3, 2));
		this.boardPositions.Add(7, this.getBoardPoint(4, 2));
		this.boardPositions.Add(8, this.getBoardPoint(5, 2));
		this.boardPositions.Add(9, this.getBoardPoint(5, 1));
		this.boardPositions.Add(10, this.getBoardPoint(5, 0));
		this.boardPositions.Add(11, this.getBoardPoint(6, 0));
		this.boardPositions.Add(12, this.getBoardPoint(7, 0));
		this.boardPositions.Add(13, this.getBoardPoint(8, 0));
		this.boardPositions.Add(14, this.getBoardPoint(8, 1));
		this.boardPositions.Add(15, this.getBoardPoint(8, 2));
		this.boardPositions.Add(16, this.getBoardPoint(9, 2));
		this.boardPositions.Add(17, this.getBoardPoint(10, 2));
		this.boardPositions.Add(18, this.getBoardPoint(10, 3));
		this.boardPositions.Add(19, this.getBoardPoint(11, 3));
		// Cell (11, 4) gives the position (11 × 59.4, 4 × 55, 0) = (653.4, 220, 0).
		this.boardPositions.Add(20, this.getBoardPoint(11, 4));
		this.boardPositions.Add(21, this.getBoardPoint(11, 5));
		this.boardPositions.Add(22, this.getBoardPoint(11, 6));
		this.boardPositions.Add(23, this.getBoardPoint(10, 6));
		this.boardPositions.Add(24, this.getBoardPoint(9, 6));
		this.boardPositions.Add(25, this.getBoardPoint(8, 6));
		this.boardPositions.Add(26, this.getBoardPoint(8, 5));
		this.boardPositions.Add(27, this.getBoardPoint(8, 4));
		this.boardPositions.Add(28, this.getBoardPoint(7, 4));
		this.boardPositions.Add(29, this.getBoardPoint(6, 4));
		this.boardPositions.Add(30, this.getBoardPoint(6, 5));
		this.boardPositions.Add(31, this.getBoardPoint(6, 6));
		this.boardPositions.Add(32, this.getBoardPoint(5, 6));
		this.boardPositions.Add(33, this.getBoardPoint(4, 6));
		this.boardPositions.Add(34, this.getBoardPoint(3, 6));
		this.boardPositions.Add(35, this.getBoardPoint(2, 6));
		this.boardPositions.Add(36, this.getBoardPoint(1, 6));
		this.boardPositions.Add(37, this.getBoardPoint(1, 5));
		this.boardPositions.Add(38, this.getBoardPoint(0, 5));
		this.boardPositions.Add(39, this.getBoardPoint(0, 4));
		this.boardPositions.Add(40, this.getBoardPoint(0, 3));
		this.boardPositions.Add(41, this.getBoardPoint(0, 2));
		this.boardPositions.Add(42, this.getBoardPoint(0, 1));
	}
	private Vector3 getBoardPoint(int x, int y)
	{
		return new Vector3((float)x * 59.4f, (float)y * 55f, 0f);
	}
	public void setCommonBoardPointDic(Dictionary<int, Vector3> tmpBoardPositions)
	{
		// Stores the caller's dictionary itself, so later changes the caller makes to it show up
		// in lookups here.
		this.commonBoardPostions = tmpBoardPositions;
	}
	public Vector3 getCommonBoardPosition(int id)
	{
		return (!this.commonBoardPostions.ContainsKey(id)) ? Vector3.zero : this.commonBoardPostions[id];
	}
}
