/*
 * Pairs a dial slot id with a RewardItemVo built from that slot's item.
 */
using protocol;

public class LuckWheelRewardItemVo {
	public int id;
	public RewardItemVo rewardItemVo;

	public LuckWheelRewardItemVo(LuckDialItem luckDialItem) {
		this.id = luckDialItem.id;
		this.rewardItemVo = new RewardItemVo(luckDialItem.item);
	}
}
