/*
 * Keeps a tympanogram compliance curve of 250 points in two forms: an array of pressure/compliance
 * points and a hex string with two characters per point. Setting a non-empty HexString rebuilds
 * the points from it. Reading from a blob or from XML fills the points and then regenerates the
 * hex string from them. Blob encoding writes all 250 slots in array order. XML export writes every
 * non-null point, including points that still hold the -32767 marker.
 */
using System;
using System.Text;
using System.Xml;

namespace AudioConsole.BusinessLogic.Concepts
{
		 public class ACComplianceCurve
		 {
					string _hexString = "";
					/// <summary>
					/// There are 250 slots. The constructor and the hex parse put a point in each
					/// one, so the blob encode and parse loops can call into every slot.
					/// </summary>
					ComplCurvePoint[] _curvePoints = new ComplCurvePoint[250];

					public ACComplianceCurve()
					{
							 for (int i = 0; i < 250; i++)
									  _curvePoints[i] = new ComplCurvePoint();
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
										// An empty string is stored but leaves the existing points
										// untouched instead of clearing them.
										if (_hexString != string.Empty)
												 ParseComplCurvePointsFromHexString();
							 }
					}

					public ComplCurvePoint[] CurvePoints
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

					public void EncodeComplianceCurve(BlobWriter bw)
					{
							 foreach (ComplCurvePoint p in _curvePoints)
										p.EncodeComplCurvePoint(bw);
					}

					/// <summary>
					/// Reads one point per slot, in the order EncodeComplianceCurve writes them,
					/// then derives the hex string from the loaded values.
					/// </summary>
					public void ParseComplianceCurve(BlobReader br)
					{
							 foreach (ComplCurvePoint p in this._curvePoints)
										p.ParseComplCurvePoint(br); 
							 
							 ParseHexStringFromComplCurvePoints();
					}

					private void ParseComplCurvePointsFromHexString()
					{
							 _curvePoints = new ComplCurvePoint[250];
							 int i = 0;
							 for (; i < 250; i++)
										_curvePoints[i] = new ComplCurvePoint();

							 int hexPos = 0;
							 short[] data = new short[_hexString.Length / 2];
							 #region find leftmost sample and step size

							 /* These calculations find the leftmost sample and step size */
							 Int16 startSample = -300;
							 // The pressure step is 700 / 224 = 3.125 per point. Point 0 sits at
							 // -300 and point 2 at -293.75, which rounds to -294.
							 double xInc = (double)(400 - startSample) / 224; 

							 #endregion find leftmost sample and step size

							 #region setmin/max values

							 /* Set minimum value */
							 double Mini = 0.015625; 

							 #endregion setmin/max values

							 #region scale points
							 /* Scale the x-value using the starting sample and step size values calculated earlier,
							 and get the compliance from the hex value scaled by the minimum value */
							 double scaledYValue;

							 double Offset = 0.5;
							 int arraySize = 0;
							 // Each point uses two hex characters. Longer strings stop at 250
							 // points, and an odd trailing character is ignored.
							 if (data.Length > 250)
										arraySize = 250;
						     else
										arraySize = data.Length;

							 for (i = 0; i < arraySize; i++)
							 {
										// A byte b becomes b / 64 - 0.5. For "60" (96) that is
										// 1.0, stored as Real 100 with Imaginary 1 and nanolitres
										// 0.
										scaledYValue = ( (int.Parse(_hexString.Substring(hexPos, 2),
													 System.Globalization.NumberStyles.HexNumber)) * Mini + (-Offset));

										_curvePoints[i] = new ComplCurvePoint((Int16)Math.Round(startSample + (double)(xInc * i), 0),
												 new ACCompliance((Int16)Math.Round(scaledYValue * 100, 0), 1, 0));

										hexPos += 2; 
							 }
							 #endregion scale points
					}

					private void ParseHexStringFromComplCurvePoints()
					{
							 StringBuilder sbHexString = new StringBuilder();

							 #region rescale and write hex data
							 // Scale points back to 0 - 255 values.
							 double Offset = 0.5;
							 // This reverses the hex parse: Real 100 gives (1.0 + 0.5) * 64 = 96,
							 // written as "60". A single-digit result gets a leading zero.
							 double factor = 64;

							 foreach (ComplCurvePoint curvePoint in _curvePoints)
							 {
										// Points without data are skipped, so the string holds two
										// characters only for each point that has data.
										if (curvePoint.HasData())
										{
												 double yValue = ((double)curvePoint.Compliance.Real / 100);
												 double scaledYValue = ((yValue) + Offset) * factor;

												 string temp = ((Int16)Math.Round(scaledYValue, 0)).ToString("X");
												 sbHexString.Append(temp.Length == 1 ? "0" + temp : temp);
										}
							 }

							 _hexString = sbHexString.ToString().ToUpperInvariant(); 
							 #endregion
					}

					/// <summary>
					/// Each CompliancePoint carries Pressure plus Real and Imaginary as
					/// ArgumentCompliance1 and ArgumentCompliance2. Nanolitres are not written.
					/// </summary>
					public void ExportComplianceCurveToXML3(XmlDocument xmlDoc, XmlElement tympElement)
					{
							 foreach (ComplCurvePoint curvePoint in this.CurvePoints)
							 {
										if (curvePoint != null)
										{
												 XmlElement compPoint = xmlDoc.CreateElement("CompliancePoint");
												 XmlElement pressureElem = xmlDoc.CreateElement("Pressure");
												 pressureElem.InnerText = curvePoint.Pressure.ToString();
												 compPoint.AppendChild(pressureElem);
												 XmlElement complElem = xmlDoc.CreateElement("Compliance");

												 XmlElement compliance1 = xmlDoc.CreateElement("ArgumentCompliance1");
												 compliance1.InnerText = curvePoint.Compliance.Real.ToString();
												 complElem.AppendChild(compliance1);
												 XmlElement compliance2 = xmlDoc.CreateElement("ArgumentCompliance2");
												 compliance2.InnerText = curvePoint.Compliance.Imaginary.ToString();
												 complElem.AppendChild(compliance2);
												 compPoint.AppendChild(complElem);

												 tympElement.AppendChild(compPoint); 
										}
							 }
					}

					/// <summary>
					/// The k-th XML point goes into slot k, so the list can hold at most 250
					/// entries. A point with no child elements leaves its slot as it was.
					/// Compliance children are read by position, Real first and Imaginary second,
					/// matching the export order.
					/// </summary>
					public void ParseComplianceCurveFromXML3(XmlNodeList complPoints)
					{
							 for (int k = 0; k < complPoints.Count; k++)
							 {
										XmlNode compPoint = complPoints[k];

										if (compPoint.ChildNodes.Count > 0)
										{
												 ComplCurvePoint curvePoint = new ComplCurvePoint();

												 foreach (XmlNode compElement in compPoint.ChildNodes)
												 {
															switch (compElement.Name)
															{
																	 case "Pressure":
																				curvePoint.Pressure = Convert.ToInt16(compElement.InnerText);
																				break;
																	 case "Compliance":
																				curvePoint.Compliance.Real = Convert.ToInt16(compElement.ChildNodes[0].InnerText);
																				curvePoint.Compliance.Imaginary = Convert.ToInt16(compElement.ChildNodes[1].InnerText);
																				break;
															}
												 }
												 this._curvePoints[k] = curvePoint;
										}
							 }
							 ParseHexStringFromComplCurvePoints();
					}

					public override string ToString()
					{
							 return _hexString;
					}
		 }
}
