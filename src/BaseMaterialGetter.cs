/*
 * Base for components that need a material to modify. init takes the Renderer's shared or
 * per-instance material depending on staticMat. Without a Renderer it falls back to the UIWidget's
 * material.
 */
using UnityEngine;

public class BaseMaterialGetter : MonoBehaviour
{
    protected Material mat;
    protected UIWidget uiwg;

    /// <summary>
    /// Q:是否用静态的Material,还是实例化的，实例化的可能会消耗更多资源
    /// A:实际上可能是个假问题，现在更常运用的是使用MaterialPropertyBlock设置一些材料的参数，Unity author提倡实用此方法改变参数
    /// true: sharedMaterial
    /// false: material
    /// </summary>
    public bool staticMat = true;


    protected void init()
    {
        Renderer rt = GetComponent<Renderer>();
        if (rt)
        {
            if (staticMat)
            {
                mat = GetComponent<Renderer>().sharedMaterial;
            }
            else
            {//实例化新材料
                // Renderer.material makes a per-object copy on first access, so edits reach only
                // this renderer. Edits to sharedMaterial would reach every user of that material.
                mat = GetComponent<Renderer>().material;
            }
        }
        else
        {
            // This branch assumes a UIWidget is on the object, and staticMat is not consulted
            // here.
            uiwg = GetComponent<UIWidget>();
            mat = uiwg.material;
        }


    }
}
