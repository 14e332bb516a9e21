// The bag, items, warehouse and store jobs, driven as the program drives them: windows opened where
// the code opens them, buttons pressed through NGUI's OnClick, the server's answers handed to the
// client's own dispatch (NetManager.Dispatch -> T3MsgHandle -> manager -> window).
using System;
using System.Collections.Generic;
using System.Text;
using Common;
using FenteDex;
using INVENTORY;
using T3Network;
using T3Sheets;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
using ZentaRix;

public class BagJobTests
{
    readonly ITestOutputHelper mOut;
    public BagJobTests(ITestOutputHelper output) { mOut = output; }

    // ---- the client as the game has it after entering the world (phase 1: the program started to
    // the login state, a game server connection on this machine that records what the client sends)

    static bool sReady;
    static System.Net.Sockets.TcpListener sListener;
    static System.Net.Sockets.NetworkStream sServer;
    static readonly List<KeyValuePair<string, byte[]>> sGot = new List<KeyValuePair<string, byte[]>>();

    static void Ready()
    {
        if (sReady) { Frames(1); lock (sGot) sGot.Clear(); return; }
        sReady = true;
        for (int i = 0; ; i++)   // helpers on this machine share the port: wait for it
        {
            try { UpdateServer.Start(Host.UpdateServerPrefix); break; }
            catch (System.Net.HttpListenerException) { if (i > 300) throw; System.Threading.Thread.Sleep(200); }
        }
        new GameObject("Main").AddComponent<xyjClientProxy>();
        System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        while (GameStateManager.GetInstance().GetCurrentStateType() != GameStateType.ELogin && clock.Elapsed.TotalSeconds < 30)
            EngineLoop.RunFrame();
        UpdateServer.Stop();
        if (!GenericXmlMsgHeaderManager.Instance.IsDefined("ITEM:TIDY"))
            GameClient.Instance.InitMsg(Encoding.UTF8.GetBytes("<msg><branch name=\"ITEM\"><leaf name=\"TIDY\"/><leaf name=\"PICK\"/></branch></msg>"));
        sListener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        sListener.Start();
        GameClient.Instance.GetNetManager().BeginConnectServer("127.0.0.1", ((System.Net.IPEndPoint)sListener.LocalEndpoint).Port, System.Net.Sockets.AddressFamily.InterNetwork, true);
        sServer = sListener.AcceptTcpClient().GetStream();
        new System.Threading.Thread(ReadRequests) { IsBackground = true }.Start();
    }

    static void ReadRequests()
    {
        try { ReadRequestsLoop(); } catch (Exception e) { Console.WriteLine("test server: " + e); }
    }

    static void ReadRequestsLoop()
    {
        byte[] len = new byte[4];
        while (ReadFully(len))
        {
            byte[] body = new byte[(len[0] << 24) | (len[1] << 16) | (len[2] << 8) | len[3]];
            if (!ReadFully(body)) return;
            BitMemStream s = new BitMemStream(true);
            s.SetData(body);
            bool small = false; uint code = 0;
            s.Serial(ref small);
            if (small) s.Serial(ref code, 2);
            string name; byte[] pb = null;
            if (small && code == T3Network.Action.ACTION_PROTO_CODE)
            {
                uint id = 0, seq = 0; System.IO.MemoryStream box = new System.IO.MemoryStream();
                s.Serial(ref id); s.Serial(ref seq); s.Serial(ref box);
                name = ((EDalrotecMessageId)id).ToString(); pb = box.ToArray();
            }
            else
            {
                s.SetPos(0);
                BitMemStream m = (ActionFactory.Unpack(ref s) as ActionGeneric).Message;
                name = GenericXmlMsgHeaderManager.Instance.PopNameFromStream(ref m);
            }
            lock (sGot) sGot.Add(new KeyValuePair<string, byte[]>(name, pb));
        }
    }

    static bool ReadFully(byte[] b)
    {
        for (int read = 0; read < b.Length;)
        {
            int r = sServer.Read(b, read, b.Length - read);
            if (r <= 0) return false;
            read += r;
        }
        return true;
    }

    // The last request of that name the server got, as its protobuf class.
    static T Got<T>(string name) where T : class
    {
        for (int i = 0; i < 50; i++)
        {
            lock (sGot)
                for (int k = sGot.Count - 1; k >= 0; k--)
                    if (sGot[k].Key == name)
                        return sGot[k].Value == null ? null : ProtoBuf.Serializer.Deserialize<T>(new System.IO.MemoryStream(sGot[k].Value));
            System.Threading.Thread.Sleep(10);
        }
        lock (sGot) Assert.Fail("the server got no " + name + "; it got: " + string.Join(", ", sGot.ConvertAll(p => p.Key)));
        return null;
    }

    static bool GotAny(string name)
    {
        System.Threading.Thread.Sleep(50);
        lock (sGot) return sGot.Exists(p => p.Key == name);
    }

    // What the game server sends: a proto message, framed as NetManager reads it.
    // (The message id, with 0x4000 and the code after it when a code is given, then the body.)
    static void Server<T>(EDalrotecMessageId id, T pb, int code = 0) where T : class
    {
        BitMemStream s = new BitMemStream();
        bool small = true;
        uint action = T3Network.Action.ACTION_PROTO_CODE;
        s.Serial(ref small);
        s.Serial(ref action, 2);
        uint msgId = (uint)id | (code != 0 ? 0x4000u : 0u);
        s.Serial(ref msgId);
        if (code != 0) s.Serial(ref code);
        System.IO.MemoryStream body = new System.IO.MemoryStream();
        ProtoBuf.Serializer.Serialize(body, pb);
        s.Serial(ref body);
        byte[] frame = new byte[s.Length()];
        Array.Copy(s.Buffer(), frame, frame.Length);
        byte[] head = { (byte)(frame.Length >> 24), (byte)(frame.Length >> 16), (byte)(frame.Length >> 8), (byte)frame.Length };
        sServer.Write(head, 0, 4);
        sServer.Write(frame, 0, frame.Length);
        System.Threading.Thread.Sleep(30);
        Frames(3);
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            EngineLoop.RunFrame();
            System.Threading.Thread.Sleep(5);   // the program's clock moves between frames
        }
    }

    static void Click(string path)
    {
        int slash = path.IndexOf('/');
        GameUIPanelBase w = GameUIManager.instance.GetWindow(path.Substring(0, slash));
        Assert.NotNull(w);
        GameObject go = ObjectCommon.GetChild(w.gameObject, path.Substring(slash + 1));
        Assert.NotNull(go);
        go.SendMessage("OnClick");
        Frames(2);
    }

    static string Show(string window)
    {
        GameUIPanelBase w = GameUIManager.instance.GetWindow(window);
        if (w == null || !GameUIManager.instance.IsPanelVisible(window)) return "";
        StringBuilder sb = new StringBuilder();
        foreach (UILabel l in w.GetComponentsInChildren<UILabel>(false))
            if (!string.IsNullOrEmpty(l.text)) sb.Append(l.gameObject.name).Append(": ").Append(l.text).Append('\n');
        return sb.ToString();
    }

    static PBMsgInvSlot Slot(int slot, uint sheet, int count)
    {
        PBMsgInvSlot s = new PBMsgInvSlot();
        s.slot = slot; s.sheet_id = sheet; s.quantity = count;
        return s;
    }

    // The inventory the server sends on entering the world: a bag of 20 cells, 10 open.
    static void GiveBag(params PBMsgInvSlot[] items)
    {
        PBMsgInvInfoInform inv = new PBMsgInvInfoInform();
        inv.bag_gird = new PBMsgInvGrid();
        inv.bag_gird.total = 20;
        inv.bag_gird.open = 10;
        inv.bag.AddRange(items);
        Server(EDalrotecMessageId.MSG_Inv_Response, inv);
    }

    [Fact]
    public void BagShowsTheItemsTheServerGave()
    {
        Ready();
        GiveBag(Slot(0, 100001, 1), Slot(1, 700001008, 5));
        OpenBag();
        string screen = Show("package_panel");
        mOut.WriteLine(screen);
        // filled/open cells, each item's name and count
        Assert.Contains("l2: 2/10", screen);
        Assert.Contains("l_name: 青锋剑", screen);
        Assert.Contains("l_num: ×5", screen);
    }

    // The button of the bag's cell that shows this item.
    static string BagCell(string itemName)
    {
        foreach (UIListItem row in GameUIManager.instance.GetWindow("package_panel").GetComponentsInChildren<UIListItem>(false))
            if (ObjectCommon.GetChildUILabel(row.gameObject, "l_name").text == itemName)
                row.gameObject.name = "cell_" + itemName;
        return "package_panel/Anchor/Window/Pack/list/ListView/items/cell_" + itemName + "/b1";
    }

    static void OpenBag()
    {
        // the function menu's bag button raises GEUIOPENByID with the bag's id
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUIOPENByID, ((int)Window.Bag).ToString());
        Frames(2);
    }

    [Fact]
    public void ItemTipShowsTheItemAndTheButtonsOfItsPlace()
    {
        Ready();
        GiveBag(Slot(0, 100001, 1), Slot(1, 700001008, 5));
        OpenBag();
        Click(BagCell("真气"));
        string tip = Show("tips_panel");
        mOut.WriteLine(tip);
        Assert.Contains("name: 真气", tip);
        Assert.Contains("Label: Use", tip);
        Click(BagCell("青锋剑"));
        tip = Show("tips_panel");
        mOut.WriteLine(tip);
        Assert.Contains("name: 青锋剑", tip);
        Assert.Contains("Label: Equip", tip);
    }

    [Fact]
    public void UsingAnItemSendsTheUseAndTheServersAnswerChangesTheBag()
    {
        Ready();
        GiveBag(Slot(0, 700001008, 1), Slot(1, 100001, 1));
        OpenBag();
        Click(BagCell("真气"));
        Click("tips_panel/Anchor/Window0/list/btn0");          // Use
        PBMsgItemUseExRequest use = Got<PBMsgItemUseExRequest>("MSG_ItemUse_Request");
        Assert.Equal(0, use.slot);
        Assert.Equal(1, use.count);

        // the server takes the used item out of its slot
        PBMsgItemRemoveInform rm = new PBMsgItemRemoveInform();
        rm.inv_type = (int)INVENTORY.TInventory.enBag;
        rm.op_type = 6;
        rm.item_list.Add(Slot(use.slot, 0, 0));
        Server(EDalrotecMessageId.MSG_ItemRm_Response, rm);
        string bag = Show("package_panel");
        mOut.WriteLine(bag);
        Assert.Contains("l2: 1/10", bag);
        Assert.DoesNotContain("真气", bag);
    }
}
