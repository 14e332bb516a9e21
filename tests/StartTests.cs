/*
 * Exercises the client's startup data: the server list and its zones, the update control rules,
 * the file list diff and its JSON form, the client database tree, login and scene JSON, stored
 * passwords, and configs reached through ConfigLoaderManager. Each test builds its input inline as
 * XML or JSON text, passes it to the loader under test and asserts on the answers. Several
 * managers are singletons shared with other tests, so the tests that use them clear state before
 * or after. The config tests call the load and clear delegates directly by EConfigID index.
 */
using System.Collections.Generic;
using FenteDex;
using T3Network;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Three zones of types 0, 1 and 3 with four servers; only server 11 carries recommend, and
    /// each server has its own gw, shard and login so the active-server test can tell which one was
    /// picked.
    /// </summary>
    const string ServerListXml =
        "<ServerList CloudDataAddr=\"http://127.0.0.1/cloud\">" +
        "<Zone id=\"1\" type=\"0\" name=\"old\">" +
        "<Server id=\"11\" gw=\"101\" shard=\"1\" name=\"S11\" login=\"127.0.0.1:7001\" recommend=\"true\"/>" +
        "<Server id=\"12\" gw=\"102\" shard=\"2\" name=\"S12\" login=\"127.0.0.1:7002\"/>" +
        "</Zone>" +
        "<Zone id=\"2\" type=\"1\" name=\"new\">" +
        "<Server id=\"21\" gw=\"201\" shard=\"3\" name=\"S21\" login=\"127.0.0.1:7003\"/>" +
        "</Zone>" +
        "<Zone id=\"3\" type=\"3\" name=\"review\">" +
        "<Server id=\"31\" gw=\"301\" shard=\"4\" name=\"S31\" login=\"127.0.0.1:7004\"/>" +
        "</Zone>" +
        "</ServerList>";

    [Fact]
    public void ServerListPutsPlayersServersFirstThenRecommended()
    {
        // Gateway 201 belongs to server 21, so naming it as the player's puts that server in the
        // ZT_MyServer zone; UpdateRecommendedServers then gathers the servers flagged recommend,
        // here only 11.
        ServerZoneList list = ServerZoneList.Load(ServerListXml);
        list.UpdateMyServers(new List<string> { "201" });
        list.UpdateRecommendedServers();

        // The player's zone is expected ahead of every zone from the XML, so the first zone id is
        // the ZT_MyServer id rather than 1.
        Assert.Equal((int)ServerZoneList.EZoneID.ZT_MyServer, list.GetFirstZoneId());
        Assert.Equal(21, list.GetServerInfoListByZoneId((int)ServerZoneList.EZoneID.ZT_MyServer)[0].ServerId);
        Assert.Equal(11, list.GetFirstServerByZoneType((int)ServerZoneList.EZoneType.ZT_Recomment).ServerId);
        // The review zone is listed only for EZoneListType.ZLT_BackOnly.
        Assert.Equal(-1, list.GetZoneTypeByZoneId(4));
        // An id with no listed zone answers -1, while id 3 reads ZT_Back in this default view; the
        // same id turns into ZT_Norm under ZLT_BackOnly in the next test.
        Assert.Equal((int)ServerZoneList.EZoneType.ZT_Back, list.GetZoneTypeByZoneId(3));
    }

    [Fact]
    public void ReviewBuildsSeeOnlyTheBackZonesAsNormalZones()
    {
        ServerZoneList list = ServerZoneList.Load(ServerListXml);
        // ZLT_BackOnly rebuilds the list: the normal zones vanish, so zone 1 reads -1, and the
        // back zone is relabelled ZT_Norm, so asking for the first normal server finds 31.
        list.UpdateZoneList(ServerZoneList.EZoneListType.ZLT_BackOnly);

        Assert.Equal(-1, list.GetZoneTypeByZoneId(1));
        Assert.Equal((int)ServerZoneList.EZoneType.ZT_Norm, list.GetZoneTypeByZoneId(3));
        Assert.Equal(31, list.GetFirstServerByZoneType((int)ServerZoneList.EZoneType.ZT_Norm).ServerId);
    }

    [Fact]
    public void ActiveServerIsTheChosenOneAndAnUnknownIdLeavesNone()
    {
        ServerZoneList list = ServerZoneList.Load(ServerListXml);
        list.SetActiveServer(12);
        Assert.Equal("127.0.0.1:7002", list.ActiveLoginAddr);
        Assert.Equal(102, list.ActiveGatewayId);
        Assert.Equal(2, list.ActiveShardID);

        // An id that matches no server resets the active fields instead of keeping server 12's:
        // the id reads 0 and the address is empty.
        list.SetActiveServer(99);
        Assert.Equal(0, list.ActiveSrvId);
        Assert.Equal(string.Empty, list.ActiveLoginAddr);
    }

    [Fact]
    public void LabelSizeTextEndingInACommentOrAnOpenBracketLosesOnlyTheComment()
    {
        // UILabelSize.txt as LoadFontSize reads it at the start, with no newline at its end.
        foreach (var pair in new[] { new[] { "zh-CN,1.2 // size", "zh-CN,1.2 " },
                                     new[] { "zh-CN,1.2 /* size", "zh-CN,1.2 " },
                                     new[] { "zh-CN,1.2 [size", "zh-CN,1.2 [size" },
                                     new[] { "zh-CN,1.2/", "zh-CN,1.2/" } })
        {
            var text = new System.Text.StringBuilder(pair[0]);
            xyjClientProxy.removeCComment(ref text);
            Assert.Equal(pair[1], text.ToString());
        }
    }

    [Fact]
    public void UpdateControlDecidesAppUpgradeByChannelAndVersion()
    {
        // The Channel with an empty chid is the common entry and beta has its own. The Data entry
        // with gw 0 and AppVersion 0 is the one for all; the gw 101 entry carries AppVersion 110.
        UpdateControl control = UpdateControl.Load(
            "<UpdateControl ListVersion=\"7\">" +
            "<Channel chid=\"\" MinAppVersion=\"100\" LatestAppVersion=\"120\" NewsAddr=\"http://127.0.0.1/news\"/>" +
            "<Channel chid=\"beta\" MinAppVersion=\"200\" LatestAppVersion=\"200\"/>" +
            "<Data gw=\"0\" AppVersion=\"0\" Version=\"5\" Addr=\"http://127.0.0.1/all/\"/>" +
            "<Data gw=\"101\" AppVersion=\"110\" Version=\"9\" Addr=\"http://127.0.0.1/gw101/\"/>" +
            "</UpdateControl>");

        // store has no entry of its own, so the common one (Min 100, Latest 120) applies: 99 is
        // below the minimum and must upgrade, 110 lies between and may upgrade, 120 is current and
        // gets CC_None.
        Assert.Equal(UpdateControl.EControlCode.CC_AppForceUpgrade, control.GetAppControl("store", 99));
        Assert.Equal(UpdateControl.EControlCode.CC_AppCanUpgrade, control.GetAppControl("store", 110));
        Assert.Equal(UpdateControl.EControlCode.CC_None, control.GetAppControl("store", 120));
        // A channel's own entry wins over the common one.
        Assert.Equal(UpdateControl.EControlCode.CC_AppForceUpgrade, control.GetAppControl("beta", 150));
        // The news address also comes from the channel entry; beta's entry has no NewsAddr and
        // yields empty rather than the common entry's address.
        Assert.Equal("http://127.0.0.1/news", control.GetNewsAddr("store"));
        Assert.Equal(string.Empty, control.GetNewsAddr("beta"));
        // The most specific data entry wins; the others fall back to the entry for all.
        Assert.Equal(9, control.GetDataVersionBygwId(110, 101));
        Assert.Equal(5, control.GetDataVersionBygwId(110, 102));
        // App 111 does not match the gw 101 entry's AppVersion 110, so the address falls back to
        // the entry for all gateways.
        Assert.Equal("http://127.0.0.1/all/", control.GetDataAddr(111, 101, "store"));
    }

    [Fact]
    public void FileListDiffDownloadsChangedAndNewFilesAndRemovesDroppedOnes()
    {
        // Both lists hold a.ab and b.ab; old.ab is only local and c.bin is only on the server,
        // under another DataListType.
        DataListInfo local = new DataListInfo();
        local.AddDataInfo(DataListType.DataListType_Asset, "DataAndroid/a.ab", "AA", 1);
        local.AddDataInfo(DataListType.DataListType_Asset, "DataAndroid/b.ab", "BB", 1);
        local.AddDataInfo(DataListType.DataListType_Asset, "DataAndroid/old.ab", "OO", 1);
        DataListInfo server = new DataListInfo();
        server.AddDataInfo(DataListType.DataListType_Asset, "DataAndroid/a.ab", "aa", 1);
        server.AddDataInfo(DataListType.DataListType_Asset, "DataAndroid/b.ab", "B2", 1);
        server.AddDataInfo(DataListType.DataListType_Config, "DataAndroid/c.bin", "CC", 1);

        List<DataInfo> down = null;
        List<DataInfo> remove = null;
        // GetDiff starts from two null lists and fills both through ref. b.ab goes to download for
        // its changed MD5 and c.bin as new, while old.ab goes to the remove list.
        DataListInfo.GetDiff(ref down, ref remove, local, server);

        // MD5s compare without case, so a.ab is up to date.
        Assert.Equal(new[] { "DataAndroid/b.ab", "DataAndroid/c.bin" }, down.ConvertAll(d => d.mDataPath));
        Assert.Equal(new[] { "DataAndroid/old.ab" }, remove.ConvertAll(d => d.mDataPath));
    }

    [Fact]
    public void LocalFileListSurvivesTheJsonRoundTripOfSaveFileList()
    {
        DataListInfo list = new DataListInfo();
        // AddDataInfo returns the added entry, so mStreamFile is set on it directly. The size
        // 3000000000 is above int.MaxValue (2147483647), so the round trip shows a uint size
        // survives the JSON text unchanged.
        list.AddDataInfo(DataListType.DataListType_Zip, "DataAndroid/z.zip", "ZZ", 3000000000u).mStreamFile = true;

        // Writing with ToJson and reading back with ToObject is the round trip a list saved by
        // SaveFileList takes.
        DataListInfo back = LitJson.JsonMapper.ToObject<DataListInfo>(LitJson.JsonMapper.ToJson(list));

        DataInfo d = back.GetDataInfo(DataListType.DataListType_Zip, "DataAndroid/z.zip");
        Assert.NotNull(d);
        Assert.Equal(3000000000u, d.mSize);
        Assert.True(d.mStreamFile);
        List<string> sys = null;
        // The stream-file zip is expected as the only path GetSysFile reports.
        DataListInfo.GetSysFile(back, ref sys);
        Assert.Equal(new[] { "DataAndroid/z.zip" }, sys);
    }

    [Fact]
    public void DatabaseLeavesKeepValuesUntilTheirBranchIsCleared()
    {
        // DBRoot is one shared instance, so it is cleared before BuildClientDb and again at the
        // end to leave no nodes behind for other tests.
        DBRoot db = DBRoot.GetInstance();
        db.Clear();
        db.BuildClientDb();
        long player = db.GetEntityNode(0);
        Assert.True(DBRoot.CheckBranchNode(player));

        // Leaf children of entity node 0 are addressed by index; asking again for index 4 returns
        // the same handle rather than a new leaf.
        long sheet = db.GetChildLeaf(player, 4L);
        // Written as 32 bits and read back through the 64-bit child-index getter, the value still
        // reads 1234.
        db.SetValue32(sheet, 1234);
        Assert.Equal(1234, db.GetValue64ByChildIndex(player, 4));
        Assert.Equal(sheet, db.GetChildLeaf(player, 4L));
        // A leaf has no children, and a child never written reads 0.
        Assert.False(DBRoot.CheckBranchNode(sheet));
        Assert.Equal(DBRoot.InvalidNode, db.GetChildLeaf(sheet, 1L));
        Assert.Equal(0, db.GetValue64ByChildIndex(player, 5));

        // ClearBranch drops the values under the player node, so index 4 then reads 0 like a child
        // never written.
        db.ClearBranch(player, false);
        Assert.Equal(0, db.GetValue64ByChildIndex(player, 4));
        db.Clear();
    }

    [Fact]
    public void LoginAnswerJsonFillsTheResponseAndItsCharacters()
    {
        // The numbers are chosen past smaller types: 12345678901 and 9000000000 exceed
        // uint.MaxValue (4294967295) and 4294967296 is one more than it, so the asserts show
        // LitJson fills ulong fields with them, while best_camp and role_id land in uint fields.
        LoginResponse r = LitJson.JsonMapper.ToObject<LoginResponse>(
            "{\"ret_code\":1,\"ctl_code\":2,\"user_id\":12345678901,\"token\":\"tk\",\"best_camp\":3," +
            "\"char_summary\":[{\"char_Slot\":1,\"char_id\":9000000000,\"role_id\":77,\"level\":30,\"name\":\"hero\"," +
            "\"visual_prop_b\":4294967296}],\"events\":[\"acc\",\"md5\"]}");

        Assert.Equal(1, r.ret_code);
        Assert.Equal(12345678901UL, r.user_id);
        Assert.Equal(3u, r.best_camp);
        Assert.Equal(77u, r.char_summary[0].role_id);
        Assert.Equal(9000000000UL, r.char_summary[0].char_id);
        Assert.Equal(4294967296UL, r.char_summary[0].visual_prop_b);
        Assert.Equal("md5", r.events[1]);
    }

    [Fact]
    public void StoredPasswordsRoundTripAndForeignTextReadsEmpty()
    {
        // EncryptDES gives stored text that differs from the password and DecryptDES restores it;
        // text that EncryptDES never produced decrypts to empty rather than throwing.
        string kept = DES.EncryptDES("secret pwd");
        Assert.NotEqual("secret pwd", kept);
        Assert.Equal("secret pwd", DES.DecryptDES(kept));
        Assert.Equal(string.Empty, DES.DecryptDES("not a stored password"));
        // An account with an empty password gives an empty encrypted form.
        Assert.Equal(string.Empty, new AccountInfo("user", string.Empty, true).GetEncryptPwd());
    }

    [Fact]
    public void SceneConfigGivesTheDataFileOfTheQualityLevelAndItsDependencies()
    {
        // Scene files exist for levels 0 and 2 only; mLowProList holds the textures picked when
        // the low list is asked for.
        SceneDataEx scene = LitJson.JsonMapper.ToObject<SceneDataEx>(
            "{\"mMusicPath\":\"town_bgm\",\"mShaderName\":[\"Scene/Diffuse\"]," +
            "\"mSceneData\":[{\"mLevel\":0,\"mPath\":\"town_low\"},{\"mLevel\":2,\"mPath\":\"town_high\"}]," +
            "\"mProList\":[\"town_tex\"],\"mLowProList\":[\"town_tex_low\"]," +
            "\"mMapRenderSet\":{\"hasMapSetting\":true,\"fog\":true,\"fogMode\":3,\"fogDensity\":0.25}}");

        Assert.Equal("town_bgm", scene.mMusicPath);
        // High matches the level-2 file exactly.
        Assert.Equal("town_high", scene.GetSceneData(ResourceLevel.High));
        // No medium file: the nearest lower level is used.
        Assert.Equal("town_low", scene.GetSceneData(ResourceLevel.Medium));
        // GetProList(true) answers mLowProList and false answers mProList.
        Assert.Equal("town_tex_low", scene.GetProList(true)[0]);
        Assert.Equal("town_tex", scene.GetProList(false)[0]);
        Assert.True(scene.mMapRenderSet.fog);
        Assert.Equal(0.25, scene.mMapRenderSet.fogDensity);
    }

    [Fact]
    public void SceneConfigWithoutLowTexturesOrLevelsStillAnswers()
    {
        // Only a level-1 file and no mLowProList at all.
        SceneDataEx scene = LitJson.JsonMapper.ToObject<SceneDataEx>(
            "{\"mSceneData\":[{\"mLevel\":1,\"mPath\":\"cave_mid\"}],\"mProList\":[\"cave_tex\"]}");

        // With no low list, GetProList(true) falls back to mProList instead of giving an empty
        // list.
        Assert.Equal("cave_tex", scene.GetProList(true)[0]);
        // Only a higher level than asked for: the lowest one given is used.
        Assert.Equal("cave_mid", scene.GetSceneData(ResourceLevel.Low));
        // A config with no scene data answers empty for any level.
        Assert.Equal(string.Empty, new SceneDataEx().GetSceneData(ResourceLevel.High));
    }

    [Fact]
    public void LoadingBackgroundsComeFromTheirConfigAndGoWithIt()
    {
        // Both managers are singletons; after Init the ConfigLoaderManager tables hold loading_bg
        // as the name for eLoadingBgConfig, and the asserts rely on those tables.
        ConfigLoaderManager loader = Singleton<ConfigLoaderManager>.GetInstance();
        LoadSceneManager backgrounds = Singleton<LoadSceneManager>.GetInstance();
        backgrounds.Init();
        Assert.Equal("loading_bg", loader.mConfigNameList[(int)Common.EConfigID.eLoadingBgConfig]);

        // The load delegate takes the config's XML text: one LoadingBg entry maps the name logo_a
        // to its Path, and an unknown name gives empty.
        loader.mLoadConfigList[(int)Common.EConfigID.eLoadingBgConfig](
            "<LoadingBg><LoadingBg Name=\"logo_a\" Path=\"Textures/Loading/a\"/></LoadingBg>");
        Assert.Equal("Textures/Loading/a", backgrounds.GetLoadingBgResourcePath("logo_a"));
        Assert.Equal(string.Empty, backgrounds.GetLoadingBgResourcePath("logo_b"));

        // only this config's data goes: the client the job tests share keeps its other configs
        loader.mClearConfigList[(int)Common.EConfigID.eLoadingBgConfig]();
        Assert.Equal(string.Empty, backgrounds.GetLoadingBgResourcePath("logo_a"));
    }

    [Fact]
    public void ItemIconLayersFromConfigAndBrokenConfigLeavesNone()
    {
        ConfigLoaderManager loader = Singleton<ConfigLoaderManager>.GetInstance();
        ItemLayerManager layers = Singleton<ItemLayerManager>.GetInstance();
        layers.Init();

        // Depth becomes the layer for the Node name; a node not in the config reads 0.
        loader.mLoadConfigList[(int)Common.EConfigID.eCItemLayer]("<Layers><Layer Node=\"icon\" Depth=\"3\"/></Layers>");
        Assert.Equal(3, layers.GetItemLayerByNodeName("icon"));
        Assert.Equal(0, layers.GetItemLayerByNodeName("lock"));

        // Truncated XML leaves no layers at all, so the icon entry from the earlier load is gone
        // too rather than kept.
        loader.mLoadConfigList[(int)Common.EConfigID.eCItemLayer]("<Layers><Layer Node=");
        Assert.Equal(0, layers.GetItemLayerByNodeName("icon"));
    }

    [Fact]
    public void NpcButtonNoticeReplacesTheButtonsOfItsNpcOnly()
    {
        NpcFunctionManager npcs = Singleton<NpcFunctionManager>.GetInstance();
        // The manager is shared, so it is cleared first. The first notice gives npc 7 two buttons
        // and the second, for the same npc, one.
        npcs.ClearData();
        ZentaRix.PBMsgNpcBtnNotice notice = new ZentaRix.PBMsgNpcBtnNotice();
        notice.npc_alias = 7;
        notice.btn_info.Add(new ZentaRix.PBMsgNpcBtnInfo());
        notice.btn_info.Add(new ZentaRix.PBMsgNpcBtnInfo());
        npcs.OnNpcBtnNoticeNotice(notice);

        ZentaRix.PBMsgNpcBtnNotice again = new ZentaRix.PBMsgNpcBtnNotice();
        again.npc_alias = 7;
        again.btn_info.Add(new ZentaRix.PBMsgNpcBtnInfo());
        npcs.OnNpcBtnNoticeNotice(again);

        // The second notice replaces npc 7's list instead of adding to it, so one button remains;
        // npc 8 never got a notice and has no list, null rather than empty.
        Assert.Single(npcs.GetNpcBtnList(7));
        Assert.Null(npcs.GetNpcBtnList(8));
        npcs.ClearData();
        Assert.Null(npcs.GetNpcBtnList(7));
    }
}
