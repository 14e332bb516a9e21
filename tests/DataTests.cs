/*
 * Checks the game's data layer against its shipped files and against byte streams built in the
 * test. The sheet package and its index feed SheetByteContainer, SheetIndexManager and
 * SheetManager, the string tables feed StringManagerParser, and resources come through
 * WWWLoaderManager and its batches. Several tests first write a MemStream made with false in the
 * layout a reader expects. They then read it back through a MemStream made over the same buffer
 * with true. The managers are singletons shared by every test, so a test that sets a handler or
 * loads a file puts it back in a finally block.
 */
using System.Collections.Generic;
using Assets.Scripts.Logic.Utility;
using Common;
using INVENTORY;
using T3Network;
using T3Sheets;
using T3StringManager;
using Xunit;

public class DataTests
{
    // The part of the login config (FenteDex.LoginConfig) these tests read.
    [System.Xml.Serialization.XmlRoot("LoginConfig")]
    public class LoginUrls
    {
        /// <summary>
        /// Mapped from the element of the same name under the LoginConfig root; the tests read only
        /// this one value.
        /// </summary>
        public string LoginURL;
    }

    // The shipped sheet package, found the way LoadGameControl finds it: package url, then the
    // file holder of its "sheets" entry (bin0 the sheet bytes, bin1 the sheet index).
    static FileHolder ShippedSheets()
    {
        // Both arguments are the sheet data package name, and the url is then paired with the same
        // name to pick that package's entry.
        string url = ScriptsLoader.getGameURL(PkgSetting.NameSheetData, PkgSetting.NameSheetData);
        FileHolder hold = ScriptsLoader.GetPkgFileHolder(url, PkgSetting.NameSheetData);
        // A missing package or entry gives null, as BrokenSheetIndexIsRefused shows for an unknown
        // one, so the failure shows here instead of at bin0.
        Assert.NotNull(hold);
        return hold;
    }

    // The name entry of the index, read with the index's own entry reader.
    static SheetNameIndex FindInIndex(byte[] index, string name)
    {
        // The true flag makes a reading stream over the whole index, the same way the tests read
        // back the streams they write with false.
        var ms = new MemStream(index, index.Length, true);
        int ids = 0;
        // The index starts with the count of id entries. Each is read through its own
        // LoadFromStream and dropped, only to reach the name entries that follow.
        ms.Serial(ref ids);
        for (int i = 0; i < ids; i++) Assert.True(new SheetIdIndex().LoadFromStream(ref ms));
        int names = 0;
        ms.Serial(ref names);
        for (int i = 0; i < names; i++)
        {
            var entry = new SheetNameIndex();
            Assert.True(entry.LoadFromStream(ref ms));
            // sheetName holds UTF-8 bytes, so it is decoded before the compare. The first match
            // wins, and null comes back when no entry carries the name.
            if (System.Text.Encoding.UTF8.GetString(entry.sheetName) == name) return entry;
        }
        return null;
    }

    [Fact]
    public void ItemSheetLoadsFromShippedSheetData()
    {
        // as LoadGameControl loads the sheet package, then a lookup by name as the game's callers do
        FileHolder hold = ShippedSheets();
        // The sheet bytes (bin0) and the index (bin1) both go into their singletons before
        // SheetManager is asked, as the lookups below read through them.
        Assert.True(SheetByteContainer.GetInstance().LoadSheetBytes(hold.bin0));
        Assert.True(SheetIndexManager.GetInstance().LoadSheetIndex(hold.bin1));
        // The index entry is checked on its own first, so a mismatch in the index shows apart from
        // one in the sheet itself.
        SheetNameIndex entry = FindInIndex(hold.bin1, "100001.sitem");
        Assert.Equal(100001u, entry.sheetId);
        Assert.Equal((int)EntitySheet.ESheetType.eST_Sitem, entry.sheetType);

        ItemSheet sword = Singleton<SheetManager>.GetInstance().GetItemSheet("100001.sitem");
        Assert.NotNull(sword);
        // Same, not Equal: the lookup by name and the lookup by id 100001 must hand back one
        // shared sheet object.
        Assert.Same(sword, Singleton<SheetManager>.GetInstance().GetItemSheet(100001u));
        Assert.True(sword.IsLoaded);
        Assert.Equal("青锋剑", sword.m_Name);
        Assert.Equal(TItemClass.Blue, sword.ItemClass);
        Assert.Equal(TItemType.Sword, sword.m_ItemType);
        Assert.Equal(10, sword.userMinLevel);
        Assert.True(sword.Saleable);
        Assert.False(sword.IsCurrency());
        // The role requirement list is empty, yet IsRoleFix accepts QiXia, so an empty list holds
        // the item back from no role.
        Assert.Empty(sword.GetRolReqList());
        Assert.True(sword.IsRoleFix(ERole.QiXia));
    }

    [Fact]
    public void BrokenSheetIndexIsRefused()
    {
        // A null index is refused with false rather than an exception.
        Assert.False(SheetIndexManager.GetInstance().LoadSheetIndex(null));
        // five id entries announced, one byte of data
        Assert.False(SheetIndexManager.GetInstance().LoadSheetIndex(new byte[] { 5, 0, 0, 0, 1 }));
        // An unknown package gives no holder at all, which ShippedSheets would turn into a failed
        // assertion.
        Assert.Null(ScriptsLoader.GetPkgFileHolder("Data/game/nothing.assetbundle", "nothing"));
    }

    [Fact]
    public void StringTablesLoadFromStreamingAssets()
    {
        // Init loads the tables; the lookups below would have nothing to find without it.
        StringManagerParser.instance().Init();
        Assert.Equal("错误", StringManagerParser.instance().GetCClauseStr("SYSTEM_ERROR"));
        Assert.Equal("蓝色", StringManagerParser.instance().GetStaticStringVal("Blue"));
        // a clause key missing from the system table falls back to the static table
        Assert.Equal("蓝色", StringManagerParser.instance().GetCClauseStr("Blue"));
        // callers tell "not found" by getting the key back
        Assert.Equal("NO_SUCH_KEY", StringManagerParser.instance().GetStaticStringVal("NO_SUCH_KEY"));
        // A null key is the one case that gives an empty string instead of the key back.
        Assert.Equal(string.Empty, StringManagerParser.instance().GetStaticStringVal(null));
    }

    [Fact]
    public void StartConfigLoadsThroughTheLoaderManager()
    {
        string text = null;
        // The assertions right after the call need text already set, so the callback has run by
        // the time LoadResources returns.
        Loader loader = WWWLoaderManager.instance.LoadResources("login_config.xml", l => text = l.GetText(), AssetType.AssetType_Text, AssetPRI.DownloadPRI_Common, AssetLoadType.WWWLoad);
        Assert.True(string.IsNullOrEmpty(loader.GetError()));
        // The XML reader maps the text onto LoginUrls, and only the start of the url is checked.
        LoginUrls config = GenericXmlSerializer.ReadFromXmlString<LoginUrls>(text);
        Assert.StartsWith("http://127.0.0.1", config.LoginURL);
        Assert.True(WWWLoaderManager.CheckResource("ad_id.xml"));
    }

    [Fact]
    public void MissingFileReportsAnErrorToTheCallback()
    {
        string error = null;
        // The callback still runs on a missing file, with the error set, so callers learn of it
        // there and not from an exception.
        WWWLoaderManager.instance.LoadResources("no_such_file.xml", l => error = l.GetError(), AssetType.AssetType_Text, AssetPRI.DownloadPRI_Common, AssetLoadType.WWWLoad);
        Assert.False(string.IsNullOrEmpty(error));
        Assert.False(WWWLoaderManager.CheckResource("no_such_file.xml"));
        // Malformed XML gives null rather than throwing.
        Assert.Null(GenericXmlSerializer.ReadFromXmlString<LoginUrls>("<LoginConfig><broken>"));
    }

    [Fact]
    public void CompleteHandlerInsertedLateStillRunsOnce()
    {
        var batch = new WWWLoaderBatch();
        // Both files in the batch exist, so the batch is already complete once its parameters are
        // set, with progress at 1.
        batch.SetBatchParams("ad_id.xml", new List<string> { "res_version.xml" }, null, AssetPRI.DownloadPRI_Common);
        Assert.True(batch.IsBatchLoadCompleted);
        Assert.Equal(1f, batch.GetProgress());
        int runs = 0;
        // A handler inserted after completion is run at once, and the counter shows it runs
        // exactly once.
        batch.CmpInsertElementToBatch(b => runs++);
        Assert.Equal(1, runs);
    }

    [Fact]
    public void EmptyRecordIsSkippedAndLaterFieldsStayAligned()
    {
        // a DfnRewardItem list with one entry whose record length is 0, then a real entry
        var w = new MemStream(false);
        // List layout: an int entry count, then for each entry an int record length followed by
        // that many bytes. The first entry's length is 0.
        int count = 2, zero = 0;
        w.Serial(ref count);
        w.Serial(ref zero);
        var rec = new MemStream(false);
        // The record holds the string as a uint character count and one ushort per character (2,
        // 'A', 'B' giving AB), then the int Count 7.
        uint len = 2; ushort a = 'A', b = 'B'; int n = 7;
        rec.Serial(ref len); rec.Serial(ref a); rec.Serial(ref b); rec.Serial(ref n);
        // recLen is the number of bytes rec holds, written as the second entry's length.
        int recLen = rec.Length();
        w.Serial(ref recLen);
        // Each byte goes in through Serial on its own, so the record follows recLen with no
        // further prefix.
        for (int i = 0; i < recLen; i++) w.Serial(ref rec.Buffer()[i]);
        var r = new MemStream(w.Buffer(), w.Length(), true);
        DfnRewardItem[] list = null;
        SheetSerialCommon.SerialList<DfnRewardItem>(ref r, ref list);
        Assert.Equal(2, list.Length);
        // The zero-length record yields an entry with a null Item. The reader must step straight
        // to the next length, or the AB record would be read from the wrong place.
        Assert.Null(list[0].Item);
        Assert.Equal("AB", list[1].Item);
        Assert.Equal(7, list[1].Count);
    }

    [Fact]
    public void InventoryLocationChatStringRoundTrips()
    {
        var loc = new TInvLocation(INVENTORY.TInventory.enBag, 17);
        // Worked example: bag slot 17 gives 020017, the inventory part first, then the slot padded
        // to four digits.
        Assert.Equal("020017", loc.ToChatString());
        var back = new TInvLocation();
        Assert.True(back.FromChatString(loc.ToChatString()));
        Assert.Equal(INVENTORY.TInventory.enBag, back.InvType);
        Assert.Equal(17, back.Slot);
        // A non-digit makes FromChatString return false, and the object keeps its earlier slot,
        // 17.
        Assert.False(back.FromChatString("02x017"));
        Assert.Equal(17, back.Slot);
    }

    [Fact]
    public void ServerClockCountsOnFromTheTimeTheServerSent()
    {
        // After a set, the clock reads the sent value plus what has elapsed since; the range
        // allows up to 5 more.
        ClientCommon.SetServerCurTime(1700000000u);
        Assert.InRange(ClientCommon.GetServerCurTime(), 1700000000u, 1700000005u);
        // A second set replaces the base instead of adding to it.
        ClientCommon.SetServerCurTime(1800000000u);
        Assert.InRange(ClientCommon.GetServerCurTime(), 1800000000u, 1800000005u);
    }

    [Fact]
    public void EventTagOfAQuestTextGoesToTheRichTextHandler()
    {
        int id = 0;
        List<string> args = null;
        // The handler is a static seen by every test, so the finally block clears it again.
        ExUIRichCommon.RichEventClickHandler = (eventId, pars) => { id = eventId; args = pars; };
        try
        {
            // The text before the newline holds no tag and is passed over. From
            // [E=28,3,10,20,5001,2,npc_a] the first number becomes the event id 28, and the rest
            // become the string arguments in order.
            Assert.True(ClientCommon.parseETag("useless\n[E=28,3,10,20,5001,2,npc_a]Elder[/E]"));
            Assert.Equal(28, id);
            Assert.Equal(new List<string> { "3", "10", "20", "5001", "2", "npc_a" }, args);
            Assert.False(ClientCommon.parseETag("no tag here"));
            // A non-numeric event id, as in E=x, is refused, and so is a tag cut off before its
            // closing bracket.
            Assert.False(ClientCommon.parseETag("[E=x,1]a[/E]"));
            Assert.False(ClientCommon.parseETag("[E=28,1"));
        }
        finally
        {
            ExUIRichCommon.RichEventClickHandler = null;
        }
        // With no handler set, even a well-formed tag gives false.
        Assert.False(ClientCommon.parseETag("[E=28,1]a[/E]"));
    }

    [Fact]
    public void LargeAmountsAreShownInTenThousands()
    {
        // Init runs again so the tables are in place for these calls whatever order the tests run
        // in.
        StringManagerParser.instance().Init();
        // Worked examples: 9999 stays as it is, 123456 shows as 12.3 with the ten-thousand unit,
        // and 50000 as a plain 5 with no decimal.
        Assert.Equal("9999", ClientCommon.GetMoneyValueToMyriad(9999));
        Assert.Equal("12.3万", ClientCommon.GetMoneyValueToMyriad(123456));
        Assert.Equal("5万", ClientCommon.GetMoneyValueToMyriad(50000u));
        // GetNumberString spells the numbers out in Chinese numerals, 15 and 20 here.
        Assert.Equal("十五", ClientCommon.GetNumberString(15));
        Assert.Equal("二十", ClientCommon.GetNumberString(20));
    }

    [Fact]
    public void VisualSlotTableGivesTheSheetOfAnIndexAndRefusesACutTable()
    {
        var w = new MemStream(false);
        int slots = (int)SLOTTYPE.EVisualSlot.NB_SLOT;
        // Table layout: the slot count NB_SLOT, then for each slot an int pair count followed by
        // that many (uint index, uint sheet id) pairs.
        w.Serial(ref slots);
        for (int s = 0; s < slots; s++)
        {
            // Only the fashion wing slot gets a pair, index 3 to sheet 100001; every other slot is
            // written empty.
            int count = s == (int)SLOTTYPE.EVisualSlot.FASHION_WING_SLOT ? 1 : 0;
            w.Serial(ref count);
            if (count == 1)
            {
                uint index = 3, sheetId = 100001;
                w.Serial(ref index);
                w.Serial(ref sheetId);
            }
        }
        byte[] table = new byte[w.Length()];
        // The table is cut to the written length so the loader sees no trailing bytes.
        System.Array.Copy(w.Buffer(), table, table.Length);
        var slotsMgr = FenteDex.VisualSlotManager.GetInstance();
        Assert.True(slotsMgr.LoadVisualSlot(table));
        Assert.Equal(100001u, slotsMgr.GetSheetID(SLOTTYPE.EVisualSlot.FASHION_WING_SLOT, 3));
        // A slot with no entry for the index gives 0, here the head slot with index 3.
        Assert.Equal(0u, slotsMgr.GetSheetID(SLOTTYPE.EVisualSlot.HEAD_SLOT, 3));
        // Dropping the last 2 bytes cuts the wing's pair short, and the load is refused.
        Assert.False(slotsMgr.LoadVisualSlot(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(table, table.Length - 2))));
        // After the refused load the earlier table no longer answers: the wing's lookup now gives
        // 0.
        Assert.Equal(0u, slotsMgr.GetSheetID(SLOTTYPE.EVisualSlot.FASHION_WING_SLOT, 3));
    }

    [Fact]
    public void LangBlockFileReadsTheTextAtItsOffset()
    {
        var w = new MemStream(false);
        string first = "第一", second = "second text";
        w.Serial(ref first);
        // offset is the byte position where the second string starts in the file.
        int offset = w.Length();
        w.Serial(ref second);
        string path = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllBytes(path, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(w.Buffer(), w.Length())));
        try
        {
            Assert.True(LangFileManager.GetInstance().Load(path));
            byte[] buf = null;
            // ReadData at that offset gives bytes that a reading MemStream turns back into the
            // second string.
            Assert.True(LangFileManager.GetInstance().ReadData(offset, ref buf));
            string text = null;
            new MemStream(buf, buf.Length, true).Serial(ref text);
            Assert.Equal(second, text);
            // offset + 3 falls inside the second string, and the read is refused.
            Assert.False(LangFileManager.GetInstance().ReadData(offset + 3, ref buf));
        }
        finally
        {
            // Free runs before the temp file is deleted, and it clears mIsLoader, which is checked
            // after the block.
            LangFileManager.GetInstance().Free();
            System.IO.File.Delete(path);
        }
        Assert.False(LangFileManager.mIsLoader);
    }
}
