using UnityEngine;

/// <summary>
/// The binding helpers of Utils called on the component itself: this.setUiItemWithSameName(...)
/// and this.addUIItemComponent(...).
/// </summary>
public static class UIItemExtension
{
    public static void setUiItemWithSameName(this MonoBehaviour cantainer, string[] itemNames, string path = "")
    {
        Utils.setUiItemWithSameName(cantainer, itemNames, path);
    }

    public static void addUIItemComponent(this MonoBehaviour cantainer, string[] itemNames, string path = "")
    {
        Utils.addUIItemComponent(cantainer, itemNames, path);
    }
}
