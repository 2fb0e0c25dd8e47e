/*
 * Renders one board square: it shows the square's reward and, unless told to keep its own
 * position, moves itself to the board position given by its data.
 */
using UnityEngine;
public class ChessboardDiceBoardItem : BaseItemRender
{
	public RewardItem rewardItem;
	private bool isInit;
	private void init()
	{
		// Guard that lets updateData run before Awake without binding rewardItem twice.
		if (this.isInit)
		{
			return;
		}
		this.isInit = true;
		Utils.addUIItemComponent(this, new string[]
		{
			"rewardItem"
		}, string.Empty);
	}
	private void Awake()
	{
		this.init();
	}
	public override void updateData(object data)
	{
		base.updateData(data);
		this.init();
		ChessboardDiceBoardItemVo chessboardDiceBoardItemVo = data as ChessboardDiceBoardItemVo;
		// Non-matching or null data hides the square instead of drawing it.
		if (chessboardDiceBoardItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		if (!chessboardDiceBoardItemVo.bUseSelfPos)
		{
			base.transform.localPosition = chessboardDiceBoardItemVo.boardPosition;
		}
		this.rewardItem.updateData(chessboardDiceBoardItemVo.rewardItemVo);
	}
}
