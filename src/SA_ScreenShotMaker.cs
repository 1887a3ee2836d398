/*
 * Captures the whole screen into a new RGB texture and passes it to OnScreenshotReady. The
 * coroutine waits for the end of the frame so the frame is fully rendered.
 */
using System.Collections;
using UnityEngine;

public class SA_ScreenShotMaker : SA_Singleton<SA_ScreenShotMaker>
{
    public System.Action<Texture2D> OnScreenshotReady;

    public void GetScreenshot()
    {
        StartCoroutine(SaveScreenshot());
    }

    IEnumerator SaveScreenshot()
    {
        yield return new WaitForEndOfFrame();

        int width = Screen.width;
        int height = Screen.height;
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();

        if (OnScreenshotReady != null)
            OnScreenshotReady(tex);
    }
}
