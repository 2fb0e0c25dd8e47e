/*
 * Declares hero data methods; both bodies are empty and do nothing.
 */
using UnityEngine;

public class BattleDataMgr
{
    public BattleDataMgr() {}

    public void prepareHerosData()
    {
    }

    public void  getHeroData(int id)
    {

    }
}
