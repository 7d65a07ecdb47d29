/*
 * Keeps an acoustic reflex curve as 128 time/compliance points and also as a hex string,
 * converting in both directions. Setting an 80-character HexString fills the first 40 points at
 * time steps of 25. Blob and XML reads fill the points and then rebuild the hex string from the
 * nanolitre values of the points that have data. Blob encoding writes all 128 slots. XML export
 * writes every non-null point with all three compliance values.
 */
using System;
using System.Text;
using System.Xml;

namespace AudioConsole.BusinessLogic.Concepts
{
		 public class ReflexCurve
		 {
					string _hexString = "";
					/// <summary>
					/// There are 128 slots, but a hex string fills only the first 40. The rest keep
					/// their -32767 markers and are left out of the regenerated hex string.
					/// </summary>
					ReflexCurvePoint[] _curvePoints = new ReflexCurvePoint[128];

					public ReflexCurve()
					{
							 for (int i = 0; i < 128; i++)
										_curvePoints[i] = new ReflexCurvePoint();
					}

					public string HexString
					{
							 get
							 {
										return _hexString;
							 }
							 set
							 {
										_hexString = value;

										// A string of any other length is stored but does not
										// change the points.
										if (_hexString.Length == 80)
												 ParseReflexCurvePointsFromHexString();
							 }
					}

					public ReflexCurvePoint[] CurvePoints
					{
							 get
							 {
										return _curvePoints;
							 }
							 set
							 {
										_curvePoints = value;
							 }
					}

					public void ExportReflexCurveToXML3(XmlDocument xmlDoc, XmlElement tympElement)
					{
							 foreach (ReflexCurvePoint curvePoint in this.CurvePoints)
							 {
										if (curvePoint != null)
										{
												 XmlElement compPoint = xmlDoc.CreateElement("ReflexPoint");
												 XmlElement timeElement = xmlDoc.CreateElement("Time");
												 timeElement.InnerText = curvePoint.Time.ToString();
												 compPoint.AppendChild(timeElement);
												 XmlElement complElem = xmlDoc.CreateElement("Compliance");

												 XmlElement compliance1 = xmlDoc.CreateElement("ArgumentCompliance1");
												 compliance1.InnerText = curvePoint.Compliance.Real.ToString();
												 complElem.AppendChild(compliance1);
												 XmlElement compliance2 = xmlDoc.CreateElement("ArgumentCompliance2");
												 compliance2.InnerText = curvePoint.Compliance.Imaginary.ToString();
												 complElem.AppendChild(compliance2);
												 XmlElement compliance3 = xmlDoc.CreateElement("Arg1ComplNanoLitres");
												 compliance3.InnerText = curvePoint.Compliance.RealNanoLitres.ToString();
												 complElem.AppendChild(compliance3);
												 compPoint.AppendChild(complElem);

												 tympElement.AppendChild(compPoint); 
										}
							 }
					}

					/// <summary>
					/// The k-th XML point goes into slot k, so at most 128 points fit. Compliance
					/// children are read by position as Real, Imaginary and nanolitres, the order
					/// the export writes them.
					/// </summary>
					public void ParseReflexCurveFromXML3(XmlNodeList reflexPoints)
					{
							 for (int k = 0; k < reflexPoints.Count; k++)
							 {
										XmlNode refPoint = reflexPoints[k];

										if (refPoint.ChildNodes.Count > 0)
										{
												 ReflexCurvePoint curvePoint = new ReflexCurvePoint();

												 foreach (XmlNode refElement in refPoint.ChildNodes)
												 {
															switch (refElement.Name)
															{
																	 case "Time":
																				curvePoint.Time = Convert.ToInt16(refElement.InnerText);
																				break;
																	 case "Compliance":
																				curvePoint.Compliance.Real = Convert.ToInt16(refElement.ChildNodes[0].InnerText);
																				curvePoint.Compliance.Imaginary = Convert.ToInt16(refElement.ChildNodes[1].InnerText);
																				curvePoint.Compliance.RealNanoLitres = Convert.ToInt16(refElement.ChildNodes[2].InnerText);
																				break;
															}
												 }
												 this._curvePoints[k] = curvePoint;
										}
							 }
							 this.ParseHexStringFromReflexCurvePoints();
					}

					public void EncodeReflexCurve(BlobWriter bw)
					{
							 foreach (ReflexCurvePoint p in this._curvePoints)
										p.EncodeReflexCurvePoint(bw);
					}

					/// <summary>
					/// Reads the points in the order EncodeReflexCurve writes them, then rebuilds
					/// the hex string from them.
					/// </summary>
					public void ParseReflexCurve(BlobReader br)
					{
							 foreach (ReflexCurvePoint p in this._curvePoints)
										p.ParseReflexCurvePoint(br);

							 ParseHexStringFromReflexCurvePoints();
					}

					private void ParseReflexCurvePointsFromHexString()
					{
							 // The array is replaced before parsing, so all earlier points are
							 // dropped even though only 40 new ones are set.
							 _curvePoints = new ReflexCurvePoint[128];
							 int i = 0;
							 for (; i < 128; i++)
										_curvePoints[i] = new ReflexCurvePoint();

							 #region set original bitmap sizes
							 /* Set dimentions of original bitmap PCM */
							 double scaleIncrement = 0.07843137254901962;
							 
							 #endregion set original bitmap sizes

							 int j = 0;
							 short xInc = 25;

							 if (_hexString.Length == 80)
							 {
										for (i = 0; i < 40; i++)
										{
												 // For example, "FF" is 255, and 255 times the scale
												 // step is 20.0, stored as Real 20 and nanolitres
												 // 200. "00" gives 0 for both. Point i gets time i *
												 // 25, so the last of the 40 points is at 975.
												 double yValue = short.Parse(_hexString.Substring(j, 2),
															System.Globalization.NumberStyles.HexNumber);

												 //compliance nanolitres
												 Int16 nanoResult = Convert.ToInt16(Math.Round(yValue * scaleIncrement * 10));

												 _curvePoints[i] = new ReflexCurvePoint();
												 _curvePoints[i].Time = (short)(i * xInc);
												 _curvePoints[i].Compliance = new ACCompliance((Int16)Math.Round(yValue * scaleIncrement, 0),
															1, nanoResult);
												 j += 2;
										}
							 }
					}

					private void ParseHexStringFromReflexCurvePoints()
					{
							 /* Set dimentions of original bitmap PCM */
							 double scaleIncrement = 0.07843137254901962;

							 StringBuilder sbHexString = new StringBuilder();

							 foreach (ReflexCurvePoint curvePoint in _curvePoints)
							 {
										if (curvePoint.HasData())
										{
												 // This reverses the hex parse but uses nanolitres
												 // rather than Real: 200 / 0.0784... / 10 is 255,
												 // written as "FF". A single-digit result gets a
												 // leading zero.
												 Int16 yValue = Convert.ToInt16(Math.Round(curvePoint.Compliance.RealNanoLitres / scaleIncrement / 10));
												 string temp = yValue.ToString("X");
												 sbHexString.Append(temp.Length == 1 ? "0" + temp : temp);
										}
							 }

							 _hexString = sbHexString.ToString().ToUpperInvariant();
					}

					public override string ToString()
					{
							 return _hexString;
					}
		 }
}
