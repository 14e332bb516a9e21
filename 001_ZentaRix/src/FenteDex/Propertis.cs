/*
 * Tracks a 64-bit state word as a bit set and keeps a copy of the previous word, so each SetValue
 * can report every bit that flipped through OnPropertyChanged. The query methods each read fixed
 * bit positions of the current word. IsOutTime works as a timeout: after 30 seconds without a
 * SetValue it clears bits 32 to 63, notifies each of them as false, and in every path returns
 * true.
 */
using UnityEngine;
using T3Network;
namespace FenteDex
{
	public class Propertis
	{
		/// <summary>
		/// Holds the previous word; only UpdateChanged reads it, to compare against mBitSet.
		/// </summary>
		private BitSet mOldBitSet;

		private BitSet mBitSet;

		/// <summary>
		/// Zero means no value is pending a timeout, either since construction or Reset or since
		/// IsOutTime last cleared the upper bits.
		/// </summary>
		private float mUpdateTime;

		public Propertis.PropertyChanged OnPropertyChanged;

		public Propertis()
		{
			this.mOldBitSet = new BitSet(64U);
			this.mBitSet = new BitSet(64U);
			this.mUpdateTime = 0f;
		}

		public void SetValue(long value)
		{
			// The snapshot is taken before the new word is written, so UpdateChanged can compare
			// old and new bits.
			for (int i = 0; i < 64; i++)
			{
				this.mOldBitSet.set(i, this.mBitSet.Get(i));
			}
			this.mUpdateTime = Time.realtimeSinceStartup;
			// Splits the long into two words, for example 0x100000002 gives a low word of 2
			// (written at offset 0) and a high word of 1 (written at offset 32).
			uint value2 = (uint)value;
			uint value3 = (uint)(value >> 32);
			this.mBitSet.SetUint(value2, 0, 32);
			this.mBitSet.SetUint(value3, 32, 32);
			this.UpdateChanged();
		}

		private void UpdateChanged()
		{
			// With no subscriber nothing is compared, but SetValue has already taken the snapshot.
			if (this.OnPropertyChanged == null)
			{
				return;
			}
			for (int i = 0; i < 64; i++)
			{
				bool flag = this.mBitSet.Get(i);
				if (this.mOldBitSet.Get(i) != flag)
				{
					this.OnPropertyChanged((TProperty)i, flag);
				}
			}
		}

		public void Reset()
		{
			this.mOldBitSet.ClearAll();
			this.mBitSet.ClearAll();
			this.mUpdateTime = 0f;
		}

		public bool IsAttackable()
		{
			return this.mBitSet.Get(6);
		}

		public bool IsOutTime()
		{
			if (this.mUpdateTime == 0f)
			{
				return true;
			}
			float elapsed = Time.realtimeSinceStartup - this.mUpdateTime;
			if (elapsed > 30f)
			{
				// Each of bits 32 to 63 is notified as false, even if it was already false, so
				// handlers must accept repeated false notifications.
				for (int i = 32; i < 64; i++)
				{
					this.mBitSet.set(i, false);
					if (this.OnPropertyChanged != null)
					{
						this.OnPropertyChanged((TProperty)i, false);
					}
				}
				this.mUpdateTime = 0f;
			}
			return true;
		}

		public bool IsWhirlWind()
		{
			bool whirlWind = this.mBitSet.Get(55);
			bool whirlWind2 = this.mBitSet.Get(58);
			return whirlWind || whirlWind2;
		}

		public bool IsGiddyState()
		{
			bool giddy = this.mBitSet.Get(32);
			return giddy;
		}

		public bool IsSleepState()
		{
			return this.mBitSet.Get(33);
		}

		public bool IsConfusionState()
		{
			return this.mBitSet.Get(34);
		}

		public bool IsSlientState()
		{
			return this.mBitSet.Get(35);
		}

		public bool IsTieState()
		{
			return this.mBitSet.Get(36);
		}

		public bool IsFastenState()
		{
			return this.mBitSet.Get(37);
		}

		public bool IsFoxState()
		{
			return this.mBitSet.Get(38);
		}

		public bool IsStoneState()
		{
			return this.mBitSet.Get(39);
		}

		public bool IsHitDown()
		{
			return this.mBitSet.Get(60);
		}

		public bool IsHitFly()
		{
			return this.mBitSet.Get(62);
		}

		public bool IsHitBack()
		{
			return this.mBitSet.Get(61);
		}

		public delegate void PropertyChanged(TProperty property, bool value);
	}
}
