/*
 * Pairs a medal ID with an owned count and its MedalBaseVo config. Every set of id re-reads
 * BaseData.MedalBaseMap, so medalBaseVo follows id.
 */
using UnityEngine;
using protocol;

public class MedalInfoVo
{
    private int _id;

    public MedalBaseVo medalBaseVo;

    public int count;

    public MedalInfoVo(int id)
    {
        this.id = id;
        count = 1;
    }

    public MedalInfoVo(int id, int count)
    {
        this.id = id;
        this.count = count;
    }

    public int id
    {
        set
        {
            _id = value;
            medalBaseVo = BaseData.MedalBaseMap[_id];
        }
        get
        {
            return _id;
        }
    }
}
