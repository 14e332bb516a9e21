// Stand-in for PluginTool, the game's wrapper of its native Android plugin (asset copying, storage,
// CPU and network queries). Written from the callers. It answers as a device without that plugin:
// no packed data, no files, no free space known, no CPU reading, no network state; the version
// code it is given is kept.
public class PluginTool
{
	static readonly PluginTool sInstance = new PluginTool();

	public static PluginTool instance { get { return sInstance; } }

	public int VersionCode { get; set; }

	public bool HasDataFile(string folder) { return false; }

	public int GetAssetFilesNumber(string folder) { return 0; }

	public string GetAssetFileName(int index) { return string.Empty; }

	public string GetResPath() { return string.Empty; }

	public void CopyAFile(string from, string to) { }

	public long GetSDFreeSize() { return 0; }

	public string GetBundleId() { return string.Empty; }

	public int GetMobileCurCpuFreq() { return 0; }

	public string GetMobileCPUInfo() { return string.Empty; }

	/// <summary>0: not reachable, 1: local network, 2: carrier data.</summary>
	public int GetNetState() { return 0; }
}
