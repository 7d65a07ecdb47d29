/*
 * Pairs a time value with an ACCompliance sample. It serialises the pair to a blob as the time
 * followed by the compliance's three values.
 */
using System;

namespace AudioConsole.BusinessLogic.Concepts
{
		 public class ReflexCurvePoint
		 {
					Int16 _time = -32767;
					ACCompliance _compliance = new ACCompliance(); 

					public ReflexCurvePoint() { }

					public Int16 Time
					{
							 get
							 {
										return _time;
							 }
							 set
							 {
										_time = value;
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
					/// Unlike the tympanogram point, this check also requires nanolitres, the value
					/// the reflex hex string is built from. Any field equal to -32767 or -32727
					/// means the point has no data.
					/// </summary>
					public bool HasData()
					{
							 return (this._time != -32767 && this._compliance.Imaginary != -32767 &&
									this._compliance.Real != -32767 && this._compliance.RealNanoLitres != -32767) && (this._time != -32727 && this._compliance.Imaginary != -32727 &&
									this._compliance.Real != -32727 && this._compliance.RealNanoLitres != -32727);
					}

					public void EncodeReflexCurvePoint(BlobWriter bw)
					{
							 bw.Write(this._time);
							 this._compliance.EncodeCompliance(bw);
					}

					public void ParseReflexCurvePoint(BlobReader br)
					{
							 this._time = br.ReadInt16();
							 this._compliance.ParseCompliance(br);
					}
		 }
}
