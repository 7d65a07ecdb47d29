/*
 * Holds one compliance sample as three Int16 values: real, imaginary and a nanolitre real part. It
 * writes them to a blob and reads them back in one fixed order. Each value starts at -32767, which
 * the curve point HasData checks treat as missing.
 */
using System;

namespace AudioConsole.BusinessLogic.Concepts
{
	public class ACCompliance
	{
		Int16 _real = -32767;
		Int16 _imaginary = -32767;
		Int16 _realNanoLitres = -32767;

		public ACCompliance() { }

		public ACCompliance(Int16 real, Int16 imaginary, Int16 realNanoLitres)
		{
			this._real = real;
			this._imaginary = imaginary;
			this._realNanoLitres = realNanoLitres;
		}

		public Int16 Real
		{
			get
			{
				return _real;
			}
			set
			{
				_real = value;
			}
		}

		public Int16 Imaginary
		{
			get
			{
				return _imaginary;
			}
			set
			{
				_imaginary = value;
			}
		}

		public Int16 RealNanoLitres
		{
			get
			{
				return _realNanoLitres;
			}
			set
			{
				_realNanoLitres = value;
			}
		}

		/// <summary>
		/// Writes real, then imaginary, then nanolitres. ParseCompliance reads them back in exactly
		/// this order, so the two methods must change together.
		/// </summary>
		public void EncodeCompliance(BlobWriter bw)
		{
			bw.Write(this._real);
			bw.Write(this._imaginary);
			bw.Write(this._realNanoLitres);
		}

		public void ParseCompliance(BlobReader br)
		{
			this._real = br.ReadInt16();
			this._imaginary = br.ReadInt16();
			this._realNanoLitres = br.ReadInt16();
		}
	}
}
