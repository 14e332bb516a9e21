/*
 * Stores teleport nodes per map ID in server coordinates and picks the node nearest the player on
 * the current map. GetTargetPos converts each node to client coordinates, measures its distance to
 * the player, and returns a new TpInfo holding the winning node's client position with its NPC ID
 * and menu index.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using FenteDex;
using ZentaRix;

public class KeyMapPath
{
    public class TpInfo
    {
        public Vector3 mPos = new Vector3(); 
        public uint mNpcId;
        public byte mMenuIndex;
    }

    private Dictionary<UInt16, List<TpInfo>> mKMPath;

    public KeyMapPath()
    {
        mKMPath = new Dictionary<ushort, List<TpInfo>>();
    }
    ~KeyMapPath()
    {

    }

    public void AddPathNode(UInt16 mapid, List<TpInfo> pos)
    {
        // Assigning by key replaces any list already stored for that map.
        mKMPath[mapid] = pos;
    }

    public TpInfo GetTargetPos()
    {
        UserEntity player = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (player == null)
        {
            // Null is also returned when the map has no entry or an empty list.
            return null;
        }

        UInt16 mapid = FenteDex.Singleton<FenteDex.GameClient>.GetInstance().MapID;
        bool bcf = mKMPath.ContainsKey(mapid);
        if (bcf)
        {
            List<TpInfo> l = mKMPath[mapid];
            if (l == null || l.Count == 0)
            {
                return null;
            }

            float mindist = float.MaxValue;
            int node = 0;
            Vector3 nodepos = new Vector3();
            for (int i = 0; i < l.Count; i++)
            {
                // Coordinates are cast to int, so fractional parts are dropped before conversion.
                GameClient.ServerPosToClientPos((int)l[i].mPos.x, (int)l[i].mPos.y, (int)l[i].mPos.z, ref nodepos.x, ref nodepos.y, ref nodepos.z, mapid);
                float dist = (nodepos - player.GetInstance().Pos).magnitude;
                // The strict comparison keeps the earlier node when two are equally close.
                if (dist < mindist)
                {
                    node = i;
                    mindist = dist;
                }
            }
            GameClient.ServerPosToClientPos((int)l[node].mPos.x, (int)l[node].mPos.y, (int)l[node].mPos.z, ref nodepos.x, ref nodepos.y, ref nodepos.z, mapid);
            // A new object is returned, so the stored nodes keep their server coordinates.
            return new TpInfo() { mPos = nodepos, mNpcId = l[node].mNpcId, mMenuIndex = l[node].mMenuIndex };
        }

        return null;
    }
}
