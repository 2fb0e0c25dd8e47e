/*
 * Stores the hero battle list received from the server by replacing its list reference with the
 * one passed in.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class HeroPkVo{

    public List<protocol.CommonHeroBattle> commonHeroBattleList = new List<protocol.CommonHeroBattle>();

    public void update(List<CommonHeroBattle> list)
    {
        commonHeroBattleList.Clear();
        commonHeroBattleList = list;
    }
}
