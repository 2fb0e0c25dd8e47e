using System.Collections.Generic;

/// <summary>
/// 所有模块代理都不可直接实例化, 必须继承这个类
/// </summary>
public abstract class BaseUIProxy
{
    /// <summary>
    /// 当前打开的模块存储在这个静态字段里面.
    /// 为什么不存到 UIManager 里面?
    /// 因为这样的话 UIManager 会依赖于 BaseUIProxy, 而当前 BaseUIProxy 又依赖于 UIManager.
    /// 这样会形成一个依赖环, 所以采用最简单的静态字段, 以避免这么一个依赖环的产生
    /// </summary>
    public static List<BaseUIProxy> openingModuleList = new List<BaseUIProxy>();

    /// <summary>
    /// The most recently opened module is the last one in the list, or null when none is open.
    /// </summary>
    public static BaseUIProxy currentOpeningModule
    {
        get
        {
            if (openingModuleList.Count > 0)
            {
                return openingModuleList[openingModuleList.Count - 1];
            }
            return null;
        }
    }

    /// <summary>
    /// 主界面点三横线菜单会执行一次 View 清理工作, 这里将 openingModuleList 遍历, 处理每一个里面的 View
    /// </summary>
    public static void clear()
    {
        // Closes modules from newest to oldest. Remove takes out the first equal entry, so a proxy
        // listed twice loses its earlier entry first.
        while (currentOpeningModule != null)
        {
            currentOpeningModule.getView().hide();
            openingModuleList.Remove(currentOpeningModule);
        }
    }

    /// <summary>
    /// 模块代理对外暴露的 show 方法, 子类必须实现
    /// </summary>
    public abstract void show();

    /// <summary>
    /// 模块代理对外暴露的 hide 方法, 子类必须实现
    /// </summary>
    public abstract void hide();

    /// <summary>
    /// 模块代理对外暴露的 getView 方法
    /// </summary>
    /// <returns></returns>
    public abstract UIBaseView getView();

}
