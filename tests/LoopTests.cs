/*
 * Checks that request coroutines from the accessor manager finish only as frames are run by hand.
 * A file URL to an existing streaming asset answers the success code with the file's text, and a
 * missing file answers an empty string rather than null.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The program's own MonoBehaviours driven by the Unity stand-in's frame loop.
public class LoopTests
{
    /// <summary>
    /// Runs at most ten frames and stops once done() is true, so a callback that never fires fails
    /// the assertions instead of hanging the test.
    /// </summary>
    static void RunFramesUntil(System.Func<bool> done)
    {
        for (int i = 0; i < 10 && !done(); i++)
        {
            EngineLoop.RunFrame();
        }
    }

    [Fact]
    public void RequestOfALocalFileIsAnsweredByTheAccessorsCoroutine()
    {
        string path = Path.Combine(Application.streamingAssetsPath, "login_config.xml");
        int code = 0;
        string text = null;
        bool started = Singleton<HttpAccessorManager>.GetInstance().StartRequestGetEx("file://" + path,
            (c, www) => { code = c; text = www.text; }, 5000);

        Assert.True(started);
        RunFramesUntil(() => text != null);
        Assert.Equal(HttpAccessor.CodeSuccess, code);
        Assert.Equal(File.ReadAllText(path), text);
    }

    [Fact]
    public void MissingFileAnswersErrorAndEmptyText()
    {
        string text = null;
        Singleton<HttpAccessorManager>.GetInstance().StartRequestGet("file://" + Path.Combine(Application.streamingAssetsPath, "no_such_file.xml"),
            t => text = t, 5000);

        RunFramesUntil(() => text != null);
        Assert.Equal(string.Empty, text);
    }
}
