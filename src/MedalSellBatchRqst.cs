/*
 * Builds the batch destroy message; every value in medalLevel is appended to the inner request's
 * medalLevel list, tagged MSG.MedalSellBatch.
 */
using protocol;
using System.Collections.Generic;

/// <summary>
/// 一键销毁
/// </summary>
public class MedalSellBatchRqst : BaseRqst {
	public MedalSellBatchRqst(List<int> medalLevel) : base(MSG.MedalSellBatch) {
		request = new Request();
		MedalSellBatchRequest realRequest = new MedalSellBatchRequest();
		realRequest.medalLevel.AddRange(medalLevel);
		request.medalSellBatchRequest = realRequest;
	}
}
