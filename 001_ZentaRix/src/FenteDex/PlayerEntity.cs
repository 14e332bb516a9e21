using UnityEngine;

namespace FenteDex
{
    /// <summary>
    /// Another player's character in the scene (and the base of the user's own).
    /// </summary>
    public class PlayerEntity : CharacterEntity
    {
        /// <summary>
        /// The guild the player belongs to; 0 for none.
        /// </summary>
        public ulong GuildId = 0;

        /// <summary>
        /// Whether the character brings its own light when shown (off in UI previews, which light
        /// the scene themselves).
        /// </summary>
        public bool LoadLight = true;

        protected int mMaxEquipQuality = 0;
        protected int mBattleScore = 0;

        public override EntityType GetEntityType()
        {
            return EntityType.Player;
        }

        public CharacterSpawn EntitySpawn
        {
            get { return mCharacterSpawn; }
        }

        /// <summary>
        /// The title shown over the head.
        /// </summary>
        public string HeadTitleInfo
        {
            get { return mHeadTitleInfo; }
        }

        public int GetBattleScore()
        {
            return mBattleScore;
        }

        /// <summary>
        /// The atlas and icon of the player's head picture, by class and sex.
        /// </summary>
        public void GetHeadIcon(ref string atlas, ref string icon)
        {
            atlas = GetHalfAtlas();
            icon = GetHalfIcon();
        }

        /// <summary>
        /// Keeps the best equipment quality worn; the equipment glow follows it.
        /// </summary>
        public void FlushMaxEquipQuality(int maxEquipQuality)
        {
            mMaxEquipQuality = maxEquipQuality;
        }

        public void FlushMaxEquipQuality()
        {
            FlushMaxEquipQuality(mMaxEquipQuality);
        }

        public override void UpdateVisualPropertyVpa(uint gameCycle, long prop, long oldProp)
        {
            mVpInfo.UpdateVPA(this, (ulong)prop, (ulong)oldProp, mFirstUpdateVisual);
        }

        public override void UpdateVisualPropertyVpb(uint gameCycle, long prop, long oldProp)
        {
            mVpInfo.UpdateVPB(this, (ulong)prop, (ulong)oldProp, mFirstUpdateVisual);
        }

        /// <summary>
        /// The last of the three visual values: the first time, the character is made.
        /// </summary>
        public override void UpdateVisualPropertyVpc(uint gameCycle, long prop, long oldProp)
        {
            mVpInfo.UpdateVPC(this, (ulong)prop, (ulong)oldProp, mFirstUpdateVisual);
            mFirstUpdateVisual = false;
        }

        /// <summary>
        /// The character's model is asked of its spawn; once it is there the character is shown.
        /// </summary>
        public override void OnCharacterGenerate()
        {
            mCharacterSpawn.RegisterLoadCompleteEvent(OnSpawnComplete);
            mCharacterSpawn.CreateOgreWithConfig(mModelName, mVpInfo);
        }

        private void OnSpawnComplete(int result)
        {
            mCharacterSpawn.UnRegisterLoadCompleteEvent(OnSpawnComplete);
            if (result != (int)Common.ERROR_CODE.SUCCESS || !GetInstance().Empty())
            {
                return;
            }
            SetEntityComponent();
            OnCharacterCreated();
        }
    }
}
