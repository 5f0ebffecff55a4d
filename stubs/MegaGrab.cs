// Stand-in for MegaGrab, a third-party asset that takes very large screenshots. Not its code:
// written from its one call; it writes a blank picture four times the screen's size through
// the renderer stand-in.
using UnityEngine;

public class MegaGrab : MonoBehaviour
{
    public void GrabScreenshotThisFrame(string name, string folder)
    {
        Application.write_screenshot(folder + name + ".png", 4);
    }
}
