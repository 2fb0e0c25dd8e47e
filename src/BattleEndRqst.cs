/*
 * Packages end-of-battle results for the BattleEnd message. The constructor makes a new
 * protocol.Request and fills a BattleEndRequest field by field from its twenty-nine arguments. It
 * appends the two list arguments into the request's own lists and attaches the finished object to
 * the request as its last step.
 */
using System.Collections.Generic;
public class BattleEndRqst : BaseRqst
{
	public BattleEndRqst(bool isWin, int myRank, int heroId, int killNum, int beKilledNum, bool isMvp, protocol.BATTLE_TYPE battleType, int multiKillNum, int assistNum, int shuchu, int tuijin, int shengcun, int zhiyuan, protocol.BattleRecord record, protocol.TEAM_TYPE teamType, int round, protocol.BATTLE_TYPE randBattleType, int syncState, int skinId, int targetArmyId, long battleId, List<int> armyBossUidList, int enemyHeroId, List<int> honorScoreSubList, string honorScoreExtParam, bool isTripleKill, bool isQuadraKill, bool isPentaKill, int teamBattlePersonNum) : base(protocol.MSG.BattleEnd)
	{
		request = new protocol.Request();
		protocol.BattleEndRequest battleEndRequest = new protocol.BattleEndRequest();
		battleEndRequest.isWin = isWin;
		battleEndRequest.myRank = myRank;
		battleEndRequest.heroId = heroId;
		battleEndRequest.killNum = killNum;
		battleEndRequest.beKilledNum = beKilledNum;
		battleEndRequest.isMvp = isMvp;
		battleEndRequest.battleType = battleType;
		battleEndRequest.multiKillNum = multiKillNum;
		battleEndRequest.assistNum = assistNum;
		battleEndRequest.shuchu = shuchu;
		battleEndRequest.tuijin = tuijin;
		battleEndRequest.shengcun = shengcun;
		battleEndRequest.zhiyuan = zhiyuan;
		battleEndRequest.record = record;
		battleEndRequest.teamType = teamType;
		battleEndRequest.round = round;
		battleEndRequest.randBattleType = randBattleType;
		battleEndRequest.syncState = syncState;
		battleEndRequest.skinId = skinId;
		battleEndRequest.targetArmyId = targetArmyId;
		battleEndRequest.battleId = battleId;
		// The list member is filled with AddRange rather than assigned, so the caller's items are
		// appended to the collection the new BattleEndRequest already holds.
		battleEndRequest.armyBossUidList.AddRange(armyBossUidList);
		battleEndRequest.enemyHeroId = enemyHeroId;
		// This uses the same append pattern as armyBossUidList, while honorScoreExtParam below is
		// a plain string copied as given.
		battleEndRequest.honorScoreSubList.AddRange(honorScoreSubList);
		battleEndRequest.honorScoreExtParam = honorScoreExtParam;
		battleEndRequest.isTripleKill = isTripleKill;
		battleEndRequest.isQuadraKill = isQuadraKill;
		battleEndRequest.isPentaKill = isPentaKill;
		battleEndRequest.teamBattlePersonNum = teamBattlePersonNum;
		// Attaching comes after every field is set, so request.battleEndRequest is only linked
		// once fully filled.
		request.battleEndRequest = battleEndRequest;
	}
}
