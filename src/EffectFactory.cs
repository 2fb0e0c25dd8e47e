using UnityEngine;

/// <summary>
/// 特效工厂
/// </summary>
public class EffectFactory {

    /// <summary>
    /// 生产特效
    /// </summary>
    /// <param name="resStr"></param>
    /// <returns></returns>
    public GameObject createEffect(string resStr) {


        // Objects come from the pool and are renamed to the resource key, which is also how they
        // are returned.
        GameObject obj = PoolManager.Instance.GetObj(resStr);
        obj.name = resStr;
        return obj;
    }
}
