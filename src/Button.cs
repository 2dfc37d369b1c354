/*
 * Shows a template-choice window with Unity's immediate-mode GUI once Show_Wizard_Window sets the
 * visibility flag. OnGUI draws the window on each GUI pass while the flag is set, and DoMyWindow
 * lays out its contents: a close button, an 18-button grid of book images and Cancel/Next buttons.
 * Only the close button changes state, by clearing the flag; every other button just prints to the
 * console.
 */
using UnityEngine;

public class Button : MonoBehaviour
{
    public GUISkin skin;
    public GUISkin skin_Clear;
    public Texture book;
    bool window_show = false;
    /// <summary>
    /// GUI.Window's returned rect is written back here each pass, so any position change the window
    /// reports carries into the next frame.
    /// </summary>
    public Rect windowRect = new Rect(200, 50, 600, 500);

    public void Show_Wizard_Window()
    {
        window_show = true;
    }

    void OnGUI()
    {
        // Set on every pass, so the window frame and grid use skin_Clear even after DoMyWindow
        // switched skins on the previous pass.
        GUI.skin = skin_Clear;
        if (window_show)
        {
            // Unity calls DoMyWindow with ID 0 to fill the window; rects inside it are relative to
            // the window's corner.
            windowRect = GUI.Window(0, windowRect, DoMyWindow, "Choose a template");
        }
    }

    void DoMyWindow(int windowID)
    {
        // Clearing the flag stops OnGUI drawing the window from the next pass on.
        if (GUI.Button(new Rect(740, 0, 50, 30), ""))
        {
            window_show = false;
        }

        // The grid has three rows (y 60, 190, 320) of six 100x100 buttons (x 30, 158, 286, 414,
        // 540, 670).
        if (GUI.Button(new Rect(30, 60, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(158, 60, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(286, 60, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(414, 60, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(540, 60, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(670, 60, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(30, 190, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(158, 190, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(286, 190, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(414, 190, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(540, 190, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(670, 190, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(30, 320, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(158, 320, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(286, 320, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(414, 320, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(540, 320, 100, 100), book))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(670, 320, 100, 100), book))
        {
            print("Cancel");
        }

        // Only the Cancel and Next buttons below are drawn with this skin.
        GUI.skin = skin;
        if (GUI.Button(new Rect(500, 500, 100, 30), "Cancel"))
        {
            print("Cancel");
        }

        if (GUI.Button(new Rect(650, 500, 100, 30), "Next"))
        {
            print("Next");
        }
    }
}
