using System;
using System.Collections.Generic;
using UnityEngine;
using Common;

namespace FenteDex
{
    /// <summary>
    /// The client's event queue. A sender calls AddEvent(id) and fills the returned ClientEvent;
    /// OnUpdate (once a frame, from GameStateManager.OnUpdate) later hands it to every function
    /// registered for that id with AddProcessFunction, in the order they were registered. Events are
    /// delivered in the order they were added; one whose time lock has not passed stays queued while
    /// later ones go ahead. HandleEvent / ImmediatelyActiveEvent deliver an event at once instead.
    /// </summary>
    public class ClientEventManager : Singleton<ClientEventManager>
    {
        public delegate void VoidDelegate(ClientEvent eve);

        // Most events that can wait in the queue; AddEvent returns null while it is full.
        private const int C_MAX_QUEUED_EVENT = 1024;

        private Dictionary<GameEventID, VoidDelegate> mProcessFunctions = new Dictionary<GameEventID, VoidDelegate>();
        // Waiting events, oldest first.
        private List<ClientEvent> mEvents = new List<ClientEvent>();
        // The events OnUpdate is working through; reused every frame.
        private List<ClientEvent> mDispatching = new List<ClientEvent>();

        private static readonly Predicate<ClientEvent> sNotQueued = delegate(ClientEvent e) { return !e.mQueued; };

        /// <summary>
        /// Queues a new event with this id and returns it for the sender to fill; parameters given
        /// here are added first (null adds none). Returns null for an id outside GameEventID (e.g. a
        /// bad number from config data) or when the queue is full.
        /// </summary>
        public ClientEvent AddEvent(GameEventID id, params object[] parameters)
        {
            if (id < 0 || id >= GameEventID.GEIdCount)
            {
                Debug.LogWarning("ClientEventManager.AddEvent: unknown event id " + (int)id);
                return null;
            }
            if (mEvents.Count >= C_MAX_QUEUED_EVENT)
            {
                Debug.LogWarning("ClientEventManager.AddEvent: queue full, " + id + " dropped");
                return null;
            }
            ClientEvent eve = new ClientEvent(id);
            if (parameters != null)
            {
                for (int i = 0; i < parameters.Length; i++)
                {
                    eve.AddParameter(parameters[i]);
                }
            }
            eve.mQueued = true;
            mEvents.Add(eve);
            return eve;
        }

        /// <summary>
        /// Registers func for id. Registering the same function twice makes it run twice.
        /// </summary>
        public void AddProcessFunction(GameEventID id, VoidDelegate func)
        {
            if (func == null)
            {
                return;
            }
            VoidDelegate current;
            mProcessFunctions.TryGetValue(id, out current);
            mProcessFunctions[id] = current + func;
        }

        /// <summary>
        /// Takes back one registration of func for id (the same method on the same object).
        /// </summary>
        public void RemoveProcessFunction(GameEventID id, VoidDelegate func)
        {
            VoidDelegate current;
            if (func == null || !mProcessFunctions.TryGetValue(id, out current))
            {
                return;
            }
            current -= func;
            if (current == null)
            {
                mProcessFunctions.Remove(id);
            }
            else
            {
                mProcessFunctions[id] = current;
            }
        }

        /// <summary>
        /// How many more events the queue can take now.
        /// </summary>
        public int IdleEventCount()
        {
            return Math.Max(0, C_MAX_QUEUED_EVENT - mEvents.Count);
        }

        /// <summary>
        /// Delivers the waiting events whose time lock has passed, oldest first, at most
        /// HardWareQuality.MaxEventInvokePF of them; the rest wait for the next frame. A quality whose
        /// limit is not set yet (0, as between InitQalityInfo and the quality config) sets no limit.
        /// Events added by the handlers during this call wait for the next frame too.
        /// </summary>
        public void OnUpdate()
        {
            if (mEvents.Count == 0)
            {
                return;
            }
            int budget = HardWareQuality.MaxEventInvokePF;
            if (budget <= 0)
            {
                budget = int.MaxValue;
            }
            float now = Time.time;
            mDispatching.Clear();
            mDispatching.AddRange(mEvents);
            for (int i = 0; i < mDispatching.Count && budget > 0; i++)
            {
                ClientEvent eve = mDispatching[i];
                // A handler may have removed or handled it meanwhile.
                if (!eve.mQueued || eve.IsLocked(now))
                {
                    continue;
                }
                eve.mQueued = false;
                budget--;
                Dispatch(eve);
            }
            mDispatching.Clear();
            mEvents.RemoveAll(sNotQueued);
        }

        /// <summary>
        /// Delivers eve now, whatever its time lock, and takes it out of the queue.
        /// </summary>
        public void HandleEvent(ClientEvent eve)
        {
            if (eve == null)
            {
                return;
            }
            RemoveEvent(eve);
            Dispatch(eve);
        }

        public void ImmediatelyActiveEvent(ClientEvent eve)
        {
            HandleEvent(eve);
        }

        /// <summary>
        /// Takes a waiting event out of the queue undelivered; does nothing for one already delivered.
        /// </summary>
        public void RemoveEvent(ClientEvent eve)
        {
            if (eve == null || !eve.mQueued)
            {
                return;
            }
            eve.mQueued = false;
            mEvents.Remove(eve);
        }

        /// <summary>
        /// Drops every waiting event (back to login). The registered functions stay.
        /// </summary>
        public void ClearProcessEvent()
        {
            for (int i = 0; i < mEvents.Count; i++)
            {
                mEvents[i].mQueued = false;
            }
            mEvents.Clear();
        }

        /// <summary>
        /// On a scene change: drops the waiting events still held by a time lock (delayed float
        /// texts, chat lines, weather stop and the like of the old scene). Events due now stay.
        /// </summary>
        public void ResCache()
        {
            float now = Time.time;
            for (int i = 0; i < mEvents.Count; i++)
            {
                if (mEvents[i].IsLocked(now))
                {
                    mEvents[i].mQueued = false;
                }
            }
            mEvents.RemoveAll(sNotQueued);
        }

        // Each function is called on its own, so one that throws does not stop the others.
        private void Dispatch(ClientEvent eve)
        {
            VoidDelegate funcs;
            if (!mProcessFunctions.TryGetValue(eve.GetID(), out funcs) || funcs == null)
            {
                return;
            }
            Delegate[] list = funcs.GetInvocationList();
            for (int i = 0; i < list.Length; i++)
            {
                // Each function reads the parameters in order from the first one.
                eve.ResetRead();
                try
                {
                    ((VoidDelegate)list[i])(eve);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}
