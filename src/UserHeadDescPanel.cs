/*
 * Tooltip that shows a description string at a world position plus a local offset, and widens its
 * background to fit the label.
 */
using UnityEngine;
using protocol;

public class UserHeadDescPanel : MonoBehaviour {
    public UISprite bg;
    public UILabel labDesc;

    private bool isInit = false;

    private void init() {
        if (isInit) {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "labDesc", "bg" });
    }

    void Awake() {
        init();
    }
    
    public void show(string strDesc, Vector3 position, Vector3 offset) {
        init();
        gameObject.SetActive(true);
        labDesc.text = strDesc;
        // The background is 40 wider than the label, so a 200-wide label gets a 240-wide
        // background.
        bg.width = labDesc.width + 40;
        transform.position = position;
        transform.localPosition += offset;
        redraw();
    }
    
    public void hide() {
        gameObject.SetActive(false);
    }

    public void redraw() {
    }
}
