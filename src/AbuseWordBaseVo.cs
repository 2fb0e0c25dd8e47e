/*
 * Fills Id then Word from a ByteArray, reading in that order.
 */
using UnityEngine;

public class AbuseWordBaseVo : IByteVo
{
    public int Id;
    public string Word;

    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        Word = byteArray.readString();
    }
}
