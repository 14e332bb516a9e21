/*
 * Holds shared helpers that WingEntity calls for wing data: a cache of shaders by name, the choice
 * of a wing definition for a character, bone lookup by name, and conversion of a definition's
 * static effects into effect entries. The second class, AnimationFxSet, wraps an animation
 * effect-set sheet and exposes its effect list and audio directly from the sheet. It builds its
 * SpecialEffect lazily and keeps it until Clear or Init is called.
 */
using System.Collections.Generic;
using T3Sheets;

namespace FenteDex
{
    using System;
    using System.Collections.Generic;
    using T3Sheets;
    using UnityEngine;

    public class WingManager : Singleton<WingManager>
    {
        public Dictionary<string, UnityEngine.Shader> m_ShaderList = new Dictionary<string, UnityEngine.Shader>();

        /// <summary>
        /// Successful loads from Resources are stored by name and returned afterwards. Failed loads
        /// are not stored, so each later request tries Resources.Load again.
        /// </summary>
        public UnityEngine.Shader GetShader(string shadername)
        {
            if ((this.m_ShaderList == null) || string.IsNullOrEmpty(shadername))
            {
                return null;
            }
            if (this.m_ShaderList.ContainsKey(shadername))
            {
                return this.m_ShaderList[shadername];
            }
            UnityEngine.Shader shader = Resources.Load(shadername) as UnityEngine.Shader;
            if (shader == null)
            {
                return null;
            }
            this.m_ShaderList.Add(shadername, shader);
            return shader;
        }

        /// <summary>
        /// Returns the first non-null entry whose type matches, or null.
        /// </summary>
        private WingFXDfn GetWingFXByType(WingDfn wing, Common.WingFXType type)
        {
            if (wing == null)
            {
                return null;
            }
         
            WingFXDfn[] wingFXS = wing.WingFx;
            if (wingFXS == null)
            {
                return null;
            }
            for (int i = 0; i < wingFXS.Length; i++)
            {
                WingFXDfn dfn = wingFXS[i];
                if (((dfn != null) && (dfn.Type == type)))
                {
                    return dfn;
                }
            }
            return null;
        }

        /// <summary>
        /// Picks the first definition whose sex and role match the character and takes its mesh and
        /// texture. Empty results then fall back to the item's mesh and color. If the item has no
        /// wings, no argument is touched, and values the caller passes in non-empty are kept unless
        /// a match overwrites them.
        /// </summary>
        public void CollectEntityInfo(ItemSheet itemsheet, CharacterEntity attachedEntity, ref WingDfn curwing, ref string meshName, ref string textureName)
        {
            if (((itemsheet != null) && (attachedEntity != null)))
            {
                WingDfn[] wings = itemsheet.GetWings();
                if (wings != null && wings.Length > 0)
                {
                    for (int i = 0; i < wings.Length; i++)
                    {
                        WingDfn wing = wings[i];
                        if (wing != null)
                        {
                            if (attachedEntity.mPlayerSex == wing.Sex && attachedEntity.mPlayerRole == wing.Role)
                            {
                                meshName = wing.MeshName;
                                textureName = wing.TextureName;
                                curwing = wing;
                                break;
                            }
                        }
                    }
                    if (string.IsNullOrEmpty(meshName))
                    {
                        meshName = itemsheet.mItemMesh;
                    }
                    if (string.IsNullOrEmpty(textureName))
                    {
                        textureName = itemsheet.mItemColor;
                    }
                }
            }
        }

        /// <summary>
        /// Unity's GetComponentsInChildren includes the parent itself and, by default, skips
        /// inactive children. The first transform with a matching name in that order is returned,
        /// or null.
        /// </summary>
        public Transform GetBoneTransByName(Transform parent, string name)
        {
            if (parent == null)
            {
                return null;
            }
            Transform[] trans = parent.GetComponentsInChildren<Transform>();
            if (trans == null)
            {
                return null;
            }
            for (int i = 0; i < trans.Length; i++)
            {
                Transform tran = trans[i];
                if (tran == null)
                {
                    continue;
                }
                if (tran.name == name)
                {
                    return tran;
                }
            }
            return null;
        }

        /// <summary>
        /// Only Static entries are converted, using the bone name as the attach point. A definition
        /// with none gives an empty list, while a null wing or null effect array gives null.
        /// </summary>
        public List<ItemSheet.S_StaticFX> GetStaticFXList(WingDfn curWing)
        {
            if (curWing == null)
            {
                return null;
            }
            WingFXDfn[] wingFXs = curWing.WingFx;
            if (wingFXs == null)
            {
                return null;
            }
            List<ItemSheet.S_StaticFX> list = new List<ItemSheet.S_StaticFX>();
            for (int i = 0; i < wingFXs.Length; i++)
            {
                WingFXDfn dfn = wingFXs[i];
                if (dfn == null)
                {
                    continue;
                }
                if (dfn.Type == Common.WingFXType.Static)
                {
                    ItemSheet.S_StaticFX sfx = new ItemSheet.S_StaticFX();
                    sfx.AttachPoint = dfn.BoneName;
                    sfx.FXName = dfn.Name;
                    list.Add(sfx);
                }
            }
            return list;
        }
    }
}

public class AnimationFxSet
{
    public AnimationFxSetSheet Sheet;

    public AnimationFxSet()
    {
        this.Sheet = null;
        this.mSpecialEffect = null;
    }

    public void Clear()
    {
        this.Sheet = null;
        this.mSpecialEffect = null;
    }

    /// <summary>
    /// A null sheet is ignored, so the previous sheet stays. A new sheet drops the built effect so
    /// it is rebuilt from the new one.
    /// </summary>
    public void Init(AnimationFxSetSheet sheet)
    {
        if (sheet != null)
        {
            this.Sheet = sheet;
            this.mSpecialEffect = null;
        }
    }

    public List<AnimationFxSheet> FX
    {
        get
        {
            if (this.Sheet == null)
            {
                return null;
            }
            return this.Sheet.FX;
        }
    }

    /// <summary>
    /// Built on first read from the sheet's effect name and kept afterwards. If there is no sheet,
    /// no effect name, or no effect sheet, it returns null and tries again on the next read.
    /// </summary>
    public SpecialEffect SpecialEffect
    {
        get
        {
            if (this.mSpecialEffect == null)
            {
                if ((this.Sheet == null) || string.IsNullOrEmpty(this.Sheet.SpecialEffect))
                {
                    return null;
                }
                SpecialEffectSheet specialEffectSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSpecialEffectSheet(this.Sheet.SpecialEffect);
                if (specialEffectSheet != null)
                {
                    this.mSpecialEffect = global::SpecialEffect.GetBuiledSpecialEffect(specialEffectSheet);
                }
            }
            return this.mSpecialEffect;
        }
    }

    public AudioSheet Audio
    {
        get
        {
            if (this.Sheet == null)
            {
                return null;
            }
            return this.Sheet.Audio;
        }
    }

    private SpecialEffect mSpecialEffect;
}
