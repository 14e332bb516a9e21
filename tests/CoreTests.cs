/*
 * Checks ClientEventManager's queue. AddEvent only queues an event, and OnUpdate hands it to the
 * listeners registered for its id. Time-locked events wait while later ones go ahead, ResCache
 * drops what is still queued, and a throwing listener neither blocks the others nor causes a
 * second delivery. Events raised inside a listener wait for the next update, invalid ids are
 * refused with null, and each listener reads parameters from the first one. It also checks that
 * every Singleton accessor returns one instance.
 */
using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using Xunit;

public class CoreTests
{
    [Fact]
    public void EventReachesRegisteredListenerAndNotOnceRemoved()
    {
        // A fresh manager per test keeps queues and listeners from mixing with the shared
        // singleton.
        var mgr = new ClientEventManager();
        var got = new List<string>();
        ClientEventManager.VoidDelegate listener = delegate(ClientEvent eve)
        {
            string name = null;
            int level = 0;
            // Parameters are read by position: 0 is the string and 1 the number.
            eve.GetParameterString(ref name, 0);
            eve.GetParameterInt32(ref level, 1);
            got.Add(name + ":" + level);
        };
        mgr.AddProcessFunction(GameEventID.GEXinFaUpgrade, listener);

        ClientEvent sent = mgr.AddEvent(GameEventID.GEXinFaUpgrade);
        sent.AddParameter("sword");
        sent.AddParameter(3);
        Assert.Empty(got);          // queued, not delivered on AddEvent
        mgr.OnUpdate();
        Assert.Equal(new[] { "sword:3" }, got);

        mgr.RemoveProcessFunction(GameEventID.GEXinFaUpgrade, listener);
        mgr.AddEvent(GameEventID.GEXinFaUpgrade).AddParameter("bow");
        mgr.OnUpdate();
        // "bow" was queued but had no listener left, so got still holds only the first entry.
        Assert.Single(got);
    }

    [Fact]
    public void BothSingletonNamesGiveTheSameInstance()
    {
        ClientEventManager a = Singleton<ClientEventManager>.GetInstance();
        Assert.NotNull(a);
        Assert.Same(a, FenteDex.Singleton<ClientEventManager>.GetInstance());
        Assert.Same(a, FenteDex.Singleton<ClientEventManager>.Instance);
        Assert.Same(a, ClientEventManager.Singleton);
        // CreateInstance hands back the existing instance rather than making a second one.
        Assert.Same(a, Singleton<ClientEventManager>.CreateInstance());
    }

    [Fact]
    public void TimeLockedEventWaitsWhileLaterOnesGoAndSceneChangeDropsIt()
    {
        var mgr = new ClientEventManager();
        var order = new List<GameEventID>();
        ClientEventManager.VoidDelegate f = delegate(ClientEvent e) { order.Add(e.GetID()); };
        mgr.AddProcessFunction(GameEventID.GECancleWeather, f);
        mgr.AddProcessFunction(GameEventID.GELoadSceneEnd, f);
        mgr.AddProcessFunction(GameEventID.GEFloatText, f);

        // The time lapse holds the weather event in the queue, while the two events queued after
        // it are delivered in order on the same update.
        mgr.AddEvent(GameEventID.GECancleWeather).SetTimeLapse(600f);
        mgr.AddEvent(GameEventID.GELoadSceneEnd);
        mgr.AddEvent(GameEventID.GEFloatText);
        mgr.OnUpdate();
        Assert.Equal(new[] { GameEventID.GELoadSceneEnd, GameEventID.GEFloatText }, order);

        // ResCache discards the held event, so the next update delivers nothing more.
        mgr.ResCache();
        mgr.OnUpdate();
        Assert.Equal(2, order.Count);
        Assert.Equal(1024, mgr.IdleEventCount());
    }

    [Fact]
    public void ThrowingListenerDoesNotStopTheOthersNorRedeliver()
    {
        var mgr = new ClientEventManager();
        int calls = 0;
        mgr.AddProcessFunction(GameEventID.GEWBRank, delegate(ClientEvent e) { throw new InvalidOperationException("bad panel"); });
        mgr.AddProcessFunction(GameEventID.GEWBRank, delegate(ClientEvent e) { calls++; });
        mgr.AddEvent(GameEventID.GEWBRank);
        mgr.OnUpdate();
        // The second update delivers nothing, so calls stays 1: the event was consumed even though
        // one listener threw.
        mgr.OnUpdate();
        Assert.Equal(1, calls);
    }

    [Fact]
    public void EventRaisedByListenerWaitsForNextFrameAndHandleEventIsNotRepeated()
    {
        var mgr = new ClientEventManager();
        var seen = new List<GameEventID>();
        mgr.AddProcessFunction(GameEventID.GEPetSelect, delegate(ClientEvent e)
        {
            seen.Add(e.GetID());
            // Raising an event from inside a listener only queues it.
            mgr.AddEvent(GameEventID.GEPetEated);
        });
        mgr.AddProcessFunction(GameEventID.GEPetEated, delegate(ClientEvent e) { seen.Add(e.GetID()); });

        ClientEvent now = mgr.AddEvent(GameEventID.GEPetSelect);
        // HandleEvent delivers at once, before any update.
        mgr.HandleEvent(now);
        Assert.Equal(new[] { GameEventID.GEPetSelect }, seen);
        // The update delivers only the chained event; the one already handled is not delivered
        // again.
        mgr.OnUpdate();             // the chained event only; the handled one is not delivered again
        Assert.Equal(new[] { GameEventID.GEPetSelect, GameEventID.GEPetEated }, seen);
    }

    [Fact]
    public void BadIdFromDataAndRemovedEventAreNotDelivered()
    {
        var mgr = new ClientEventManager();
        int calls = 0;
        mgr.AddProcessFunction(GameEventID.GECancleWeather, delegate(ClientEvent e) { calls++; });
        // A negative id and GEIdCount both fall outside the id range, so AddEvent returns null.
        Assert.Null(mgr.AddEvent((GameEventID)(-1)));
        Assert.Null(mgr.AddEvent(GameEventID.GEIdCount));

        ClientEvent stop = mgr.AddEvent(GameEventID.GECancleWeather);
        // An event removed before the update is never delivered.
        mgr.RemoveEvent(stop);
        mgr.OnUpdate();
        mgr.RemoveEvent(stop);      // a second remove is harmless
        Assert.Equal(0, calls);
    }

    [Fact]
    public void ParametersReadInOrderConvertTextAndKeepDefaultsWhenMissing()
    {
        var mgr = new ClientEventManager();
        var got = new List<int>();
        string absent = "keep";
        ClientEventManager.VoidDelegate reader = delegate(ClientEvent e)
        {
            int rank = -1, wait = -1, missing = 7;
            e.GetParameterInt32(ref rank);      // no index: the next parameter
            e.GetParameterInt32(ref wait);
            e.GetParameterInt32(ref missing);
            // Index 9 has no parameter, so absent keeps "keep".
            e.GetParameterString(ref absent, 9);
            got.Add(rank); got.Add(wait); got.Add(missing);
        };
        // Two listeners: each one starts reading at the first parameter.
        mgr.AddProcessFunction(GameEventID.GELoginRankChange, reader);
        mgr.AddProcessFunction(GameEventID.GELoginRankChange, reader);
        // The string "12" and the byte 30 both come back as ints. The third read finds nothing and
        // keeps 7, and the second listener reads the same 12 and 30 again.
        mgr.AddEvent(GameEventID.GELoginRankChange, "12", (byte)30);
        mgr.OnUpdate();
        Assert.Equal(new[] { 12, 30, 7, 12, 30, 7 }, got);
        Assert.Equal("keep", absent);
    }
}
