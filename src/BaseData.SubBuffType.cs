/// <summary>
/// Buff types of medal, skin and army bonuses that HeroController reads by name. longzuan_attackAdd
/// also names its BaseData.SubBuffBaseMap group (47); the others are this client's own ids, kept
/// apart from the ids written as numbers.
/// </summary>
public partial class BaseData
{
    public static class SubBuffType
    {
        public const int longzuan_attackAdd = 47;
        public const int ABack_attackAdd = 2000001;
        public const int BAGUA_attackAdd = 2000002;
        public const int BMYTDS_attackAdd = 2000003;
        public const int CHUGEAccurac_attackAdd = 2000004;
        public const int ChukGeAccuracy_ThreeAtk = 2000005;
        public const int CrossFortKing_flyTest = 2000006;
        public const int DaJiKing_attackAddSpeed = 2000007;
        public const int DaJiKing_attackSpeedUp = 2000008;
        public const int DaJiKing_movingSpeedUp = 2000009;
        public const int DiYing3TankAttackDst = 2000010;
        public const int DJDEVIL_attackAdd = 2000011;
        public const int LongZhaoJiang_attackAdd = 2000012;
        public const int LXB_attackAdd = 2000013;
        public const int OrientalArmy_attack = 2000014;
        public const int OurArmy_attackAdd = 2000015;
        public const int season20SilverWeapon_76_1 = 2000016;
        public const int season21ZhouYu_NormalAtkAddBuff_1 = 2000017;
        public const int SNBQ_attackAdd = 2000018;
        public const int Tank_killIconAttack = 2000019;
        public const int ThinkingKing_attackAdd = 2000020;
        public const int TYWLBJ_attackAdd = 2000021;
        public const int WKFighter_attackAdd = 2000022;
        public const int WuSiXunHu_hdCdShortDun = 2000023;
    }
}
