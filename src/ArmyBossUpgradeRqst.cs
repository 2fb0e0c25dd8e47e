/*
 * Copies bossId and the useDiam flag into an ArmyBossUpgradeRequest on a new Request tagged
 * MSG.ArmyBossUpgrade.
 */
using protocol;

public class ArmyBossUpgradeRqst : BaseRqst
{
    public ArmyBossUpgradeRqst(int bossId, bool useDiam) : base(MSG.ArmyBossUpgrade)
    {
        this.request = new Request();

        ArmyBossUpgradeRequest requestInfo = new ArmyBossUpgradeRequest();
		requestInfo.bossId = bossId;
		requestInfo.useDiam = useDiam;
		this.request.armyBossUpgradeRequest = requestInfo;
    }

}
