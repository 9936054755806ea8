// Stands in for the engine's UnityEngine.Matrix4x4: a 4x4 transform matrix acting on column vectors (mRowColumn fields).
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Matrix4x4 : IEquatable<Matrix4x4>
	{
		public float m00, m10, m20, m30;
		public float m01, m11, m21, m31;
		public float m02, m12, m22, m32;
		public float m03, m13, m23, m33;

		public Matrix4x4(Vector4 column0, Vector4 column1, Vector4 column2, Vector4 column3)
		{
			m00 = column0.x; m10 = column0.y; m20 = column0.z; m30 = column0.w;
			m01 = column1.x; m11 = column1.y; m21 = column1.z; m31 = column1.w;
			m02 = column2.x; m12 = column2.y; m22 = column2.z; m32 = column2.w;
			m03 = column3.x; m13 = column3.y; m23 = column3.z; m33 = column3.w;
		}

		// Index runs down the columns: 0 is m00, 1 is m10, 4 is m01.
		public float this[int index]
		{
			get
			{
				switch (index)
				{
					case 0: return m00;
					case 1: return m10;
					case 2: return m20;
					case 3: return m30;
					case 4: return m01;
					case 5: return m11;
					case 6: return m21;
					case 7: return m31;
					case 8: return m02;
					case 9: return m12;
					case 10: return m22;
					case 11: return m32;
					case 12: return m03;
					case 13: return m13;
					case 14: return m23;
					case 15: return m33;
					default: throw new IndexOutOfRangeException("Invalid matrix index!");
				}
			}
			set
			{
				switch (index)
				{
					case 0: m00 = value; break;
					case 1: m10 = value; break;
					case 2: m20 = value; break;
					case 3: m30 = value; break;
					case 4: m01 = value; break;
					case 5: m11 = value; break;
					case 6: m21 = value; break;
					case 7: m31 = value; break;
					case 8: m02 = value; break;
					case 9: m12 = value; break;
					case 10: m22 = value; break;
					case 11: m32 = value; break;
					case 12: m03 = value; break;
					case 13: m13 = value; break;
					case 14: m23 = value; break;
					case 15: m33 = value; break;
					default: throw new IndexOutOfRangeException("Invalid matrix index!");
				}
			}
		}

		public float this[int row, int column]
		{
			get { return this[row + column * 4]; }
			set { this[row + column * 4] = value; }
		}

		public static Matrix4x4 zero { get { return new Matrix4x4(); } }

		public static Matrix4x4 identity
		{
			get
			{
				Matrix4x4 m = new Matrix4x4();
				m.m00 = 1f;
				m.m11 = 1f;
				m.m22 = 1f;
				m.m33 = 1f;
				return m;
			}
		}

		public Vector4 GetColumn(int index) { return new Vector4(this[0, index], this[1, index], this[2, index], this[3, index]); }
		public Vector4 GetRow(int index) { return new Vector4(this[index, 0], this[index, 1], this[index, 2], this[index, 3]); }

		public void SetColumn(int index, Vector4 column)
		{
			this[0, index] = column.x;
			this[1, index] = column.y;
			this[2, index] = column.z;
			this[3, index] = column.w;
		}

		public void SetRow(int index, Vector4 row)
		{
			this[index, 0] = row.x;
			this[index, 1] = row.y;
			this[index, 2] = row.z;
			this[index, 3] = row.w;
		}

		// Scales, then rotates, then moves.
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			Vector3 xAxis = q * new Vector3(s.x, 0f, 0f);
			Vector3 yAxis = q * new Vector3(0f, s.y, 0f);
			Vector3 zAxis = q * new Vector3(0f, 0f, s.z);
			return new Matrix4x4(new Vector4(xAxis.x, xAxis.y, xAxis.z, 0f), new Vector4(yAxis.x, yAxis.y, yAxis.z, 0f), new Vector4(zAxis.x, zAxis.y, zAxis.z, 0f), new Vector4(pos.x, pos.y, pos.z, 1f));
		}

		public void SetTRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			this = TRS(pos, q, s);
		}

		public Matrix4x4 transpose
		{
			get
			{
				Matrix4x4 t = new Matrix4x4();
				for (int row = 0; row < 4; row++)
				{
					for (int column = 0; column < 4; column++)
					{
						t[column, row] = this[row, column];
					}
				}
				return t;
			}
		}

		public float determinant
		{
			get
			{
				double[] adjugate;
				return (float)adjugateAndDeterminant(out adjugate);
			}
		}

		// The zero matrix when this one has no inverse.
		public Matrix4x4 inverse
		{
			get
			{
				double[] adjugate;
				double det = adjugateAndDeterminant(out adjugate);
				Matrix4x4 result = new Matrix4x4();
				if (det == 0)
				{
					return result;
				}
				for (int i = 0; i < 16; i++)
				{
					result[i] = (float)(adjugate[i] / det);
				}
				return result;
			}
		}

		// The adjugate in column order, by cofactors of 2x2 minors, in double precision.
		double adjugateAndDeterminant(out double[] adjugate)
		{
			double a00 = m00, a01 = m01, a02 = m02, a03 = m03;
			double a10 = m10, a11 = m11, a12 = m12, a13 = m13;
			double a20 = m20, a21 = m21, a22 = m22, a23 = m23;
			double a30 = m30, a31 = m31, a32 = m32, a33 = m33;

			double s0 = a00 * a11 - a10 * a01;
			double s1 = a00 * a12 - a10 * a02;
			double s2 = a00 * a13 - a10 * a03;
			double s3 = a01 * a12 - a11 * a02;
			double s4 = a01 * a13 - a11 * a03;
			double s5 = a02 * a13 - a12 * a03;
			double c5 = a22 * a33 - a32 * a23;
			double c4 = a21 * a33 - a31 * a23;
			double c3 = a21 * a32 - a31 * a22;
			double c2 = a20 * a33 - a30 * a23;
			double c1 = a20 * a32 - a30 * a22;
			double c0 = a20 * a31 - a30 * a21;

			adjugate = new double[16];
			// Row r, column c of the adjugate goes to index r + 4c.
			adjugate[0] = a11 * c5 - a12 * c4 + a13 * c3;
			adjugate[4] = -a01 * c5 + a02 * c4 - a03 * c3;
			adjugate[8] = a31 * s5 - a32 * s4 + a33 * s3;
			adjugate[12] = -a21 * s5 + a22 * s4 - a23 * s3;
			adjugate[1] = -a10 * c5 + a12 * c2 - a13 * c1;
			adjugate[5] = a00 * c5 - a02 * c2 + a03 * c1;
			adjugate[9] = -a30 * s5 + a32 * s2 - a33 * s1;
			adjugate[13] = a20 * s5 - a22 * s2 + a23 * s1;
			adjugate[2] = a10 * c4 - a11 * c2 + a13 * c0;
			adjugate[6] = -a00 * c4 + a01 * c2 - a03 * c0;
			adjugate[10] = a30 * s4 - a31 * s2 + a33 * s0;
			adjugate[14] = -a20 * s4 + a21 * s2 - a23 * s0;
			adjugate[3] = -a10 * c3 + a11 * c1 - a12 * c0;
			adjugate[7] = a00 * c3 - a01 * c1 + a02 * c0;
			adjugate[11] = -a30 * s3 + a31 * s1 - a32 * s0;
			adjugate[15] = a20 * s3 - a21 * s1 + a22 * s0;

			return s0 * c5 - s1 * c4 + s2 * c3 + s3 * c2 - s4 * c1 + s5 * c0;
		}

		// A point, divided through by w.
		public Vector3 MultiplyPoint(Vector3 point)
		{
			Vector3 r = MultiplyPoint3x4(point);
			float w = m30 * point.x + m31 * point.y + m32 * point.z + m33;
			// A w of zero leaves the factor at zero here, so the point comes back as the zero
			// vector; Unity divides by w unchecked and gives infinities or NaN.
			if (w != 0f)
			{
				w = 1f / w;
			}
			return r * w;
		}

		// A point under an affine matrix: no divide.
		public Vector3 MultiplyPoint3x4(Vector3 point)
		{
			return new Vector3(
				m00 * point.x + m01 * point.y + m02 * point.z + m03,
				m10 * point.x + m11 * point.y + m12 * point.z + m13,
				m20 * point.x + m21 * point.y + m22 * point.z + m23);
		}

		// A direction: no translation.
		public Vector3 MultiplyVector(Vector3 vector)
		{
			return new Vector3(
				m00 * vector.x + m01 * vector.y + m02 * vector.z,
				m10 * vector.x + m11 * vector.y + m12 * vector.z,
				m20 * vector.x + m21 * vector.y + m22 * vector.z);
		}

		public static Matrix4x4 operator *(Matrix4x4 lhs, Matrix4x4 rhs)
		{
			Matrix4x4 result = new Matrix4x4();
			for (int row = 0; row < 4; row++)
			{
				for (int column = 0; column < 4; column++)
				{
					result[row, column] = lhs[row, 0] * rhs[0, column] + lhs[row, 1] * rhs[1, column] + lhs[row, 2] * rhs[2, column] + lhs[row, 3] * rhs[3, column];
				}
			}
			return result;
		}

		public static Vector4 operator *(Matrix4x4 lhs, Vector4 vector)
		{
			return new Vector4(
				lhs.m00 * vector.x + lhs.m01 * vector.y + lhs.m02 * vector.z + lhs.m03 * vector.w,
				lhs.m10 * vector.x + lhs.m11 * vector.y + lhs.m12 * vector.z + lhs.m13 * vector.w,
				lhs.m20 * vector.x + lhs.m21 * vector.y + lhs.m22 * vector.z + lhs.m23 * vector.w,
				lhs.m30 * vector.x + lhs.m31 * vector.y + lhs.m32 * vector.z + lhs.m33 * vector.w);
		}

		public static bool operator ==(Matrix4x4 lhs, Matrix4x4 rhs) { return lhs.Equals(rhs); }
		public static bool operator !=(Matrix4x4 lhs, Matrix4x4 rhs) { return !lhs.Equals(rhs); }

		public bool Equals(Matrix4x4 other)
		{
			for (int i = 0; i < 16; i++)
			{
				if (!this[i].Equals(other[i]))
				{
					return false;
				}
			}
			return true;
		}

		public override bool Equals(object other) { return other is Matrix4x4 && Equals((Matrix4x4)other); }
		public override int GetHashCode() { return HashCode.Combine(GetColumn(0), GetColumn(1), GetColumn(2), GetColumn(3)); }

		public override string ToString() { return ToString("F5"); }

		public string ToString(string format)
		{
			string text = "";
			for (int row = 0; row < 4; row++)
			{
				text += string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}\t{3}\n", this[row, 0].ToString(format, CultureInfo.InvariantCulture), this[row, 1].ToString(format, CultureInfo.InvariantCulture), this[row, 2].ToString(format, CultureInfo.InvariantCulture), this[row, 3].ToString(format, CultureInfo.InvariantCulture));
			}
			return text;
		}
	}
}
