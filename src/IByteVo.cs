/// <summary>
/// 数据集合基类
/// </summary>
public interface IByteVo
{
    //Method to fill object from byte array represtation.
    void fromData(ByteArray bytes);
}
