/*
 * Renders this object's camera into a 2048 by 2048 texture and saves it as a PNG once K is pressed
 * or TakeHiResShot is called. It then destroys its own GameObject, so each instance saves one
 * shot. Until then OnGUI draws the description and attention text over the scene.
 */
using System;
using UnityEngine;

public class ScreenShots : MonoBehaviour
{
    public int resWidth = 2048; //截图分辨率宽
    public int resHeight = 2048;//截图分辨率高
    public string floderName = "Screenshots";
    public string fileName = "screen";
    public string descriptionString;
    public string attentionString;
    
    private bool takeHiResShot = false;
    private string path;
    
    /// <summary>
    /// 截图名：分辨率+时间
    /// </summary>
    public string ScreenShotName(int width, int height)
    {
        // The file goes into floderName one level above Application.dataPath; with defaults it is
        // screen_2048x2048_ followed by the yyyy-MM-dd_HH-mm-ss time and .png.
        path = string.Format("{0}/../{1}/{2}_{3}x{4}_{5}.png",
                                                    Application.dataPath,
                                                    floderName, fileName, width, height,
                                                    DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
        return path;
    }

    public void TakeHiResShot()
    {
        takeHiResShot = true;
    }

    void LateUpdate()
    {
        takeHiResShot |= Input.GetKeyDown("k");

        if (takeHiResShot)
        {
            // Inspector values are overwritten, so every shot is 2048 square.
            resWidth = 2048;
            resHeight = 2048;
            RenderTexture rt = new RenderTexture(resWidth, resHeight, 24);
            camera.targetTexture = rt;

            Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.RGB24, false);

            camera.Render();

            // ReadPixels copies from the active RenderTexture, so rt must be active first; the
            // camera's target and the active binding are cleared before rt is destroyed.
            RenderTexture.active = rt;
            screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);
            camera.targetTexture = null;
            RenderTexture.active = null; 
            Destroy(rt);
           
            string filename = ScreenShotName(resWidth, resHeight);
            byte[] bytes = screenShot.EncodeToPNG();
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filename));
            System.IO.File.WriteAllBytes(filename, bytes);
            Debug.Log(string.Format("Took screenshot to: {0}", filename));
            takeHiResShot = false;  
            Destroy(this.gameObject);
        }
    }


    void OnGUI()    //场景描述 OnGUI模式
    {
        GUI.color = Color.yellow;

        // Needs the current skin to define at least one custom style.
        GUI.skin.customStyles[0].fontSize = 50;

        GUI.Label(new Rect(10, 10, 100, 20), descriptionString, GUI.skin.customStyles[0]);

        GUI.Label(new Rect(10, 51, 100, 20), "Attention!!", GUI.skin.customStyles[0]);

        GUI.Label(new Rect(10, 91, 100, 20), attentionString, GUI.skin.customStyles[0]);
    }
}
