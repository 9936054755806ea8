/*
 * Wraps a float speed in a mutable reference type with value equality, ordering and arithmetic.
 * Ordering operators give false when either side is null. == and != compare the floats exactly.
 * Each arithmetic operator returns a new Speed and leaves both operands unchanged.
 */
using System;

namespace Calratec.ValueObjects {
	public class Speed {
		public float Value;
		public Speed (float speed) {
			Value = speed;
		}

		public static Speed Zero {
			get { return new Speed(0); }
		}

		protected bool Equals (Speed other) {

			return Value.Equals(other.Value);
		}

		public override bool Equals(object obj) {
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// Compares exact runtime types, so a subclass instance is never Equals to a plain
			// Speed with the same Value, although == still compares them by value.
			if (obj.GetType() != GetType()) return false;
			return Equals((Speed)obj);
		}

		/// <summary>
		/// The hash follows the public, writable Value, so a Speed changed after use as a
		/// dictionary key or set entry is no longer found.
		/// </summary>
		public override int GetHashCode () {

			return Value.GetHashCode();
		}

		public static Speed Of (float speed) {
			return new Speed(speed);
		}

		static bool AreEitherNull(Speed firstSpeed, Speed secondSpeed) {
			return (object)firstSpeed == null || (object)secondSpeed == null;
		}

		/// <summary>
		/// Every comparison returns false when either side is null, so a null is neither greater,
		/// smaller nor equal, except that == treats two nulls as equal.
		/// </summary>
		public static bool operator >=(Speed firstSpeed, Speed secondSpeed) {
			if(AreEitherNull(firstSpeed, secondSpeed))
				return false;

			return firstSpeed.Value >= secondSpeed.Value;
		}

		public static bool operator >(Speed firstSpeed, Speed secondSpeed) {
			if(AreEitherNull(firstSpeed, secondSpeed))
				return false;

			return firstSpeed.Value > secondSpeed.Value;
		}

		public static bool operator <=(Speed firstSpeed, Speed secondSpeed) {
			if(AreEitherNull(firstSpeed, secondSpeed))
				return false;

			return firstSpeed.Value <= secondSpeed.Value;
		}

		public static bool operator <(Speed firstSpeed, Speed secondSpeed) {
			if(AreEitherNull(firstSpeed, secondSpeed))
				return false;

			return firstSpeed.Value < secondSpeed.Value;
		}

		/// <summary>
		/// Two nulls compare equal here, and != then reports them as the same.
		/// </summary>
		public static bool operator ==(Speed firstSpeed, Speed secondSpeed) {
			if((object)firstSpeed == null && (object)secondSpeed == null)
				return true;
			if(AreEitherNull(firstSpeed, secondSpeed))
				return false;

			// float.Epsilon is the smallest positive float, so this holds only when the difference
			// is exactly zero: 2.5f == 2.5f is true, but 1.0f == 1.0000001f is false.
			return Math.Abs(firstSpeed.Value - secondSpeed.Value) < float.Epsilon;
		}

		public static bool operator != (Speed firstSpeed, Speed secondSpeed) {
			return !(firstSpeed == secondSpeed);
		}

		/// <summary>
		/// Neither operand may be null, e.g. 3 * 2 gives a new Speed of 6.
		/// </summary>
		public static Speed operator *(Speed firstSpeed, Speed secondSpeed) {
			return new Speed(firstSpeed.Value * secondSpeed.Value);
		}

		/// <summary>
		/// Follows float division, so dividing by Speed.Zero gives infinity, or NaN for 0 / 0, and
		/// never throws.
		/// </summary>
		public static Speed operator /(Speed firstSpeed, Speed secondSpeed) {
			return new Speed(firstSpeed.Value / secondSpeed.Value);
		}

		public static Speed operator +(Speed firstSpeed, Speed secondSpeed) {
			return new Speed(firstSpeed.Value + secondSpeed.Value);
		}

		public static Speed operator -(Speed firstSpeed, Speed secondSpeed) {
			return new Speed(firstSpeed.Value - secondSpeed.Value);
		}

		public override string ToString () {
			return "Speed: " + Value;
		}
	}
}
