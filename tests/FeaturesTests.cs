/*
 * Drives several client managers straight through their public calls, as their message or config
 * handlers would, and reads their state back. The checks cover the world level from a server
 * message, the NPC table from XML bytes, the unzip bookkeeping, stored settings through
 * PlayerPrefs and audio cue names from XML. Each test clears or deletes what it reads first, since
 * the managers keep their state between tests. Bad input, whether a null message or XML that does
 * not parse, must leave the earlier state in place.
 */
using System.IO;
using System.Text;
using Xunit;
using ZentaRix;

// The managers are process-wide singletons, as in the running game.
public class FeaturesTests
{
    [Fact]
    public void WorldLevelComesFromTheServerMessage()
    {
        WorldLevelManager world = Singleton<WorldLevelManager>.GetInstance();
        // Clear comes first so a level left by an earlier test cannot pass for this message's 3.
        world.Clear();
        PBMsgWorldLevelInfoResponse body = new PBMsgWorldLevelInfoResponse();
        body.current_id = 3;
        world.GetWorldLevelInfoFromServer(body);
        Assert.Equal(3, world.CurWoldLevelId);

        // The rank info's own current id wins over the message's when it is set.
        body.infos = new PBWLAllRankInfo();
        body.infos.current_id = 4;
        world.GetWorldLevelInfoFromServer(body);
        Assert.Equal(4, world.CurWoldLevelId);

        // A null message changes nothing, and the level stays 4.
        world.GetWorldLevelInfoFromServer(null);
        Assert.Equal(4, world.CurWoldLevelId);
    }

    [Fact]
    public void NpcTableIsLoadedFromTheLanguageConfig()
    {
        NPCManager npcs = Singleton<NPCManager>.GetInstance();
        // Two NPCs share sheet 300, and the second has no map_id attribute.
        string xml = "<PBNPCInfoList>"
            + "<npc_info npc_alias=\"7\" sheet_id=\"300\" npc_name=\"Smith\" map_id=\"2\" />"
            + "<npc_info npc_alias=\"8\" sheet_id=\"300\" npc_name=\"Smith2\" />"
            + "</PBNPCInfoList>";
        npcs.LoadNpcInfo(Encoding.UTF8.GetBytes(xml));

        Assert.Equal(2u, npcs.GetNPCInfoByAlias(7).map_id);
        // Several NPCs of one sheet: the first one's alias.
        Assert.Equal(7u, npcs.GetNPCAliasBySheetId(300));
        Assert.Equal(8u, npcs.GetNPCInfoByNpcName("Smith2").npc_alias);
        Assert.Equal(0u, npcs.GetNPCAliasBySheetId(301));

        // A file that does not parse keeps the loaded table.
        npcs.LoadNpcInfo(Encoding.UTF8.GetBytes("<broken"));
        Assert.NotNull(npcs.GetNPCInfoByAlias(8));
    }

    [Fact]
    public void UnzippedCopyNoLongerNeedsWritingOnceWritten()
    {
        UnZipFileManager unzip = Singleton<UnZipFileManager>.GetInstance();
        unzip.Clear();
        string path = Path.Combine(Path.GetTempPath(), "unzip-test", "sheet_index.bytes");
        // Adding the same key twice keeps the second path and need flag.
        unzip.AddUnZipInfo("sheet_index", "old-path", false);
        unzip.AddUnZipInfo("sheet_index", path, true);

        UnZipFileManager.UnZipInfo info = unzip.GetUnZipInfo("sheet_index");
        Assert.Equal(path, info.unFilePath);
        Assert.True(info.need);

        // WriteFile writes the bytes and clears need on the info fetched earlier, so GetUnZipInfo
        // hands back the object the manager itself holds.
        unzip.WriteFile(path, new byte[] { 1, 2, 3 });
        Assert.False(info.need);
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(path));
        Assert.Null(unzip.GetUnZipInfo("sheet_block"));
    }

    [Fact]
    public void SettingsDefaultsAndStoredSwitches()
    {
        SysSetPlayerPrefsManager prefs = Singleton<SysSetPlayerPrefsManager>.GetInstance();
        // Both keys are deleted first so the defaults show and no earlier run's value is read.
        UnityEngine.PlayerPrefs.DeleteKey("T3SS.TESTSWITCH");
        UnityEngine.PlayerPrefs.DeleteKey("T3SS.TESTINT");
        // Display switches show by default, other switches are off.
        Assert.True(prefs.GetSysDispName("T3SS.TESTSWITCH"));
        Assert.False(prefs.GetSysConfigBool("T3SS.TESTSWITCH"));

        // The value goes in as the text of false.
        prefs.SetSysDispName("T3SS.TESTSWITCH", false.ToString());
        Assert.False(prefs.GetSysDispName("T3SS.TESTSWITCH"));
        prefs.SetSysConfigBool("T3SS.TESTSWITCH", true);
        // GetPrefsBool reads back what SetSysConfigBool stored under the same key.
        Assert.True(prefs.GetPrefsBool("T3SS.TESTSWITCH"));

        int power = 1;
        // With no stored value, the ref keeps what the caller put in, 1; after the set it reads 3.
        prefs.GetSysSettingConfigInt("T3SS.TESTINT", ref power);
        Assert.Equal(1, power);
        prefs.SetSysSettingConfigInt("T3SS.TESTINT", 3);
        prefs.GetSysSettingConfigInt("T3SS.TESTINT", ref power);
        Assert.Equal(3, power);
    }

    [Fact]
    public void AudioCuesAreNamedByTheConfig()
    {
        AudioConfigManager audio = Singleton<AudioConfigManager>.GetInstance();
        // A type that names no ExAudioType, here NoSuchCue, is passed over.
        audio.Load("<AudioConfig><Audio type=\"MissionFinish\" name=\"ui_finish\" /><Audio type=\"NoSuchCue\" name=\"x\" /></AudioConfig>");
        Assert.Equal("ui_finish", audio.GetAudioNameByType(ExAudioType.MissionFinish));
        // A cue the config does not name gives an empty string.
        Assert.Equal(string.Empty, audio.GetAudioNameByType(ExAudioType.Success));
        // Unparsable XML keeps the names already loaded.
        audio.Load("<AudioConfig");
        Assert.Equal("ui_finish", audio.GetAudioNameByType(ExAudioType.MissionFinish));
    }
}
