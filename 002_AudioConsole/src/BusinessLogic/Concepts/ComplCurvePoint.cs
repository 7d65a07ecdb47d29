/*
 * Pairs one pressure value with an ACCompliance sample. It serialises the pair as the pressure
 * followed by the compliance's three values.
 */
using System;

namespace AudioConsole.BusinessLogic.Concepts
{
		 public class ComplCurvePoint
		 {
					Int16 _pressure = -32767;
					ACCompliance _compliance = new ACCompliance();

					public ComplCurvePoint()
					{ }

					public ComplCurvePoint(Int16 pressure, ACCompliance compliance)
					{
							 this._pressure = pressure;
							 this._compliance = compliance;
					}

					public Int16 Pressure
					{
							 get
							 {
										return _pressure;
							 }
							 set
							 {
										_pressure = value;
							 }
					}

					public ACCompliance Compliance
					{
							 get
							 {
										return _compliance;
							 }
							 set
							 {
										_compliance = value;
							 }
					}

					/// <summary>
					/// A point has data only when pressure, Real and Imaginary all differ from both
					/// -32767 and -32727. Nanolitres are not checked. The curve's hex regeneration
					/// leaves out any point that fails this test.
					/// </summary>
					public bool HasData()
					{
							 return (this._pressure != -32767 && this._compliance.Imaginary != -32767 &&
									this._compliance.Real != -32767) && (this._pressure != -32727 && this._compliance.Imaginary != -32727 &&
									this._compliance.Real != -32727);
					}

					public void EncodeComplCurvePoint(BlobWriter bw)
					{
							 bw.Write(this._pressure);
							 this._compliance.EncodeCompliance(bw);
					}

					public void ParseComplCurvePoint(BlobReader br)
					{
							 this._pressure = br.ReadInt16();
							 this._compliance.ParseCompliance(br);
					}
		 }
}
