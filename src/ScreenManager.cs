/*
 * Switches the window between a fullscreen and a windowed resolution. Both sizes come from scaling
 * a 1280x720 base by the smaller of the desktop's width and height ratios to it, so the result
 * stays close to 16:9 and fits the screen. The desktop resolution is captured once in oldWidth and
 * oldlHeight and reused by every later call. resetFullscreen chooses between the two modes from
 * Model.battleSetVo.isFullscreen.
 */
using UnityEngine;

public class ScreenManager  {
    public static int normalWidth = 1136;
    public static int normalHeight = 640;
    public static int fullWidth = 1920;
    public static int fullHeight = 1080;

    /// <summary>
    /// Zero means no resolution has been captured yet; the first setFull or setNormal call fills
    /// both fields.
    /// </summary>
    public static int oldWidth = 0;
    public static int oldlHeight = 0;
    public static void setFull() {
        float width = 1280;
        float height = 720;
        if (oldWidth == 0)
        {
            oldWidth = Screen.currentResolution.width;
            oldlHeight = Screen.currentResolution.height;
        }
        // Example: on a 1920x1200 desktop, mulx is 1.5 and muly is about 1.667. The smaller
        // factor, 1.5, is used, so the window becomes 1920x1080.
        float mulx = oldWidth / 1280f;
        float muly = oldlHeight / 720f;
        if (mulx <= muly)
        {
            width = Mathf.CeilToInt(width * mulx);
            height = Mathf.CeilToInt(height * mulx);
        }
        else if (muly <= mulx)
        {
            width = Mathf.CeilToInt(width * muly);
            height = Mathf.CeilToInt(height * muly);
        }
        Screen.SetResolution((int)width, (int)height, true);
        Screen.fullScreen = true;
    }
    public static void setNormal() {
        float width = 1280;
        float height = 720;
        if (oldWidth == 0)
        {
            oldWidth = Screen.currentResolution.width;
            oldlHeight = Screen.currentResolution.height;
        }
        float mulx = oldWidth / 1280f;
        float muly = oldlHeight / 720f;
        // With f the smaller factor, the window is sized as follows: if f is at most 1, it is 85%
        // of the fitted size; if f is up to 1.07, it is 1088x612; if f is 1.5 or more, it is 75%
        // of the fitted size; and between 1.07 and 1.5 it stays 1280x720. For example, a 1920x1080
        // desktop gives f = 1.5, so the window is 1440x810.
        if (mulx <= muly)
        {
            if (mulx <= 1.0f)
            {
                width = Mathf.CeilToInt(width * mulx*0.85f);
                height = Mathf.CeilToInt(height * mulx*0.85f);
            }
            else if (mulx <= 1.07f)
            {
                width = Mathf.CeilToInt(width * 0.85f);
                height = Mathf.CeilToInt(height * 0.85f);
            }
            else if (mulx >= 1.5f)
            {
                width = Mathf.CeilToInt(width * mulx*0.75f);
                height = Mathf.CeilToInt(height * mulx*0.75f);
            }
        }
        else if (muly <= mulx)
        {
            if (muly <= 1.0f)
            {
                width = Mathf.CeilToInt(width * muly*0.85f);
                height = Mathf.CeilToInt(height * muly*0.85f);
            }
            else if (muly <= 1.07f) {
                width = Mathf.CeilToInt(width * 0.85f);
                height = Mathf.CeilToInt(height * 0.85f);
            }
            else if (muly >= 1.5f)
            {
                width = Mathf.CeilToInt(width * muly*0.75f);
                height = Mathf.CeilToInt(height * muly*0.75f);
            }
        }

        Screen.SetResolution((int)width, (int)height, false);
        Screen.fullScreen = false;
    }

    public static void resetFullscreen() {
        if (Model.battleSetVo.isFullscreen)
        {
            setFull();
        }
        else {
            setNormal();
        }
    }
}
