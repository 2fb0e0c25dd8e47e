using UnityEngine;

/// <summary>
/// 所有的模块(动态生成的)视图必须继承的类
/// </summary>
public class ModuleBaseView : UIBaseView
{

}
