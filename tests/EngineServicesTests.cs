/*
 * Each loader test writes its file into Application.streamingAssetsPath or persistentDataPath,
 * loads it by name through the Load helper, and reads result, text and progress from the returned
 * Loader. The version test switches StreamingLoader's static settings and puts them back
 * afterwards, since every test shares them. The last two tests check PathUtils' ground-plane angle
 * and its vertex comparison with worked vectors.
 */
using System.IO;
using System.Text;
using SimpleAI;
using UnityEngine;
using Xunit;

// The game's own loaders and path maths (WWWLoaderManager, StreamingLoader, WWWLoader, PathUtils) over the Unity value and service stand-ins.
public class EngineServicesTests
{
    /// <summary>
    /// The callback must get the very Loader that LoadResources returns, before it returns, so each
    /// test reads a finished load.
    /// </summary>
    static Loader Load(string name)
    {
        Loader seen = null;
        Loader loader = WWWLoaderManager.instance.LoadResources(name, l => seen = l, AssetType.AssetType_AssetBundle, AssetPRI.DownloadPRI_Common);
        Assert.Same(loader, seen);
        return loader;
    }

    static void Write(string folder, string name, byte[] data)
    {
        Directory.CreateDirectory(folder);
        File.WriteAllBytes(Path.Combine(folder, name), data);
    }

    [Fact]
    public void WWWLoaderReadsAStreamingAssetAsUtf8WithoutTheMark()
    {
        // The bom bytes are put in front of the UTF-8 body, and GetText must hand back the body
        // alone.
        byte[] bom = { 0xEF, 0xBB, 0xBF };
        byte[] body = Encoding.UTF8.GetBytes("<cfg name=\"西游\"/>");
        byte[] all = new byte[bom.Length + body.Length];
        bom.CopyTo(all, 0);
        body.CopyTo(all, bom.Length);
        Write(Application.streamingAssetsPath, "engine_probe.xml", all);

        Loader loader = Load("engine_probe.xml");
        Assert.StartsWith("file://", loader.url);

        Assert.Equal(AssetResult.Result_Succeed, loader.result);
        Assert.Equal("<cfg name=\"西游\"/>", loader.GetText());
        Assert.Equal(1f, loader.Getprogress());
    }

    [Fact]
    public void WWWLoaderReportsAMissingFileAndGivesNoText()
    {
        // A fresh Guid in the name ensures no earlier run left a file by that name.
        Loader loader = Load("engine_missing_" + System.Guid.NewGuid().ToString("N") + ".txt");

        Assert.Equal(AssetResult.Result_Error, loader.result);
        Assert.False(string.IsNullOrEmpty(loader.GetError()));
        // On error GetText gives an empty string, not null.
        Assert.Equal(string.Empty, loader.GetText());
    }

    [Fact]
    public void UpdatedLocalCopyWinsUnlessItIsASystemFile()
    {
        foreach (string name in new[] { "engine_ver_a.txt", "engine_ver_b.txt" })
        {
            Write(Application.streamingAssetsPath, name, Encoding.UTF8.GetBytes("shipped"));
            Write(Application.persistentDataPath, name, Encoding.UTF8.GetBytes("updated"));
        }
        // Both statics are saved and put back in the finally block, as other loads read them.
        bool oldLocal = StreamingLoader.useLocalPath;
        var oldSys = StreamingLoader.mSysFileList;
        try
        {
            // With useLocalPath set, the persistent copy is taken over the shipped one unless the
            // name is in mSysFileList: engine_ver_a gets updated, and engine_ver_b stays shipped.
            StreamingLoader.useLocalPath = true;
            StreamingLoader.mSysFileList = new System.Collections.Generic.List<string> { "engine_ver_b.txt" };
            Assert.Equal("updated", Load("engine_ver_a.txt").GetText());
            Assert.Equal("shipped", Load("engine_ver_b.txt").GetText());
        }
        finally
        {
            StreamingLoader.useLocalPath = oldLocal;
            StreamingLoader.mSysFileList = oldSys;
        }
    }

    [Fact]
    public void ClockwiseAngleOnTheGroundPlane()
    {
        Vector3 ahead = new Vector3(0, 0, 1);
        // Worked angles from straight ahead (+z): +x is a quarter turn, -x three quarters, -z a
        // half, and +z none. The y parts (5, -1) play no role.
        Assert.Equal(Mathf.PI / 2, PathUtils.CalcClockwiseAngle(ahead, new Vector3(1, 5, 0)), 4);
        Assert.Equal(3 * Mathf.PI / 2, PathUtils.CalcClockwiseAngle(ahead, new Vector3(-2, 0, 0)), 4);
        Assert.Equal(Mathf.PI, PathUtils.CalcClockwiseAngle(ahead, new Vector3(0, -1, -3)), 3);
        Assert.Equal(0f, PathUtils.CalcClockwiseAngle(ahead, new Vector3(0, 0, 7)), 3);
    }

    [Fact]
    public void VertsWithinAThousandthAreTheSame()
    {
        Vector3 a = new Vector3(10, 2, -4);
        // Offsets of 0.0005 on x and z count as the same vertex, but 0.002 on y does not, so
        // height is compared too.
        Assert.True(PathUtils.AreVertsTheSame(a, a + new Vector3(0.0005f, 0, 0.0005f)));
        Assert.False(PathUtils.AreVertsTheSame(a, a + new Vector3(0, 0.002f, 0)));
    }
}
