using protocol;


/// <summary>
/// 场景数据
/// </summary>
public class SceneVo
{
    /// <summary>
    /// Holds no fields; it only gives the scene data a type.
    /// </summary>
    public SceneVo()
    {
    }
}
