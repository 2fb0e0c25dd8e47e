/*
 * Floating description box: show sets its text, places it next to a world point and activates it,
 * and hide deactivates it.
 */
using UnityEngine;

public class ArmyBossMaterialDescPanel : MonoBehaviour
{
    public UISprite bg;
    public UILabel labDesc;
    private bool isInit;

    void init () {
        if (isInit) {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { 
            "labDesc",
            "bg"
        }, string.Empty);
    }

    void Awake() {
        init();
    }

    /// <summary>
    /// Show the specified position and offset.
    /// </summary>
    /// <param name="position">Position.</param>
    /// <param name="offset">Offset.</param>
    public void show(string strDesc, Vector3 position, Vector3 offset) {
        init();
        this.gameObject.SetActive(true);
        labDesc.text = strDesc;
        // The world position is set first and the offset is then added in local space, so the
        // offset is in the parent's units rather than world units.
        this.transform.position = position;
        this.transform.localPosition += offset;
        redraw();
    }

    public void hide() {
        this.gameObject.SetActive(false);
    }

    public void redraw() {

    }
}
