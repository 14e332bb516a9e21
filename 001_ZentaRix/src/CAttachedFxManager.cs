/*
 * Singleton pool of AttachedFX objects: CreateAttachedFx rents one, and DestroyAttachedFx hands it
 * back by its hash code.
 */
using UnityEngine;


    public class CAttachedFxManager : FenteDex.Singleton<CAttachedFxManager>
    {
        public CAttachedFxManager()
        {
            mAttachedFxPool.Initialize(typeof(AttachedFX), null, 10, 200);
        }

        public AttachedFX CreateAttachedFx()
        {
            return mAttachedFxPool.RentObject() as AttachedFX;
        }
        public void DestroyAttachedFx(AttachedFX afx)
        {
            mAttachedFxPool.GiveBackObject(afx.GetHashCode());
        }

        FenteDex.ObjectPool mAttachedFxPool = new FenteDex.ObjectPool();
    }
