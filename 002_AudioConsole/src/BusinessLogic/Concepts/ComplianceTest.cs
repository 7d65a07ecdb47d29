/*
 * Stores one tympanogram test: its compliance curve, ear volume, peak compliance, pressure,
 * tympanogram width, probe frequency and ear. It moves these values to and from a blob and an XML
 * tree. Blob parsing loads the curve first, then the scalar values, and then runs the Jerger
 * classification. The classification reads ear volume, pressure and compliance, and for one
 * ear-volume range it also searches the curve for its peak. Numeric fields start at the -32767
 * marker shared with the curve points, except probe frequency, which starts at 226.
 */
using System;
using System.Xml;

namespace AudioConsole.BusinessLogic.Concepts
{
		 public class ComplianceTest
		 {
					Ear _ear;
					ACComplianceCurve _complCurve = new ACComplianceCurve();

					string _curveHexString = "";
					double _earVolume = -32767;
					double _compliance = -32767;
					Int16 _pressure = Int16.MinValue + 1;
					Int16 _tympWidth = Int16.MinValue + 1;
					Int16 _probeFreq = 226;

					public ComplianceTest() { }

					public ACComplianceCurve ComplCurve
					{
							 get
							 {
										return _complCurve;
							 }
							 set
							 {
										_complCurve = value;
							 }
					}

					public double EarVolume
					{
							 get
							 {
										return _earVolume;
							 }
							 set
							 {
										_earVolume = value;
							 }
					}

					public double Compliance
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

					public Int16 TympWidth
					{
							 get
							 {
										return _tympWidth;
							 }
							 set
							 {
										_tympWidth = value;
							 }
					}

					public Int16 ProbeFrequency
					{
							 get
							 {
										return _probeFreq;
							 }
							 set
							 {
										_probeFreq = value;
							 }
					}

					public Ear Ear
					{
							 get
							 {
										return _ear;
							 }
							 set
							 {
										_ear = value;
							 }
					}

					/// <summary>
					/// Returns two entries. Index 0 is the type A, B or C; index 1 is set only for
					/// type A and holds S, D or an empty string. For example, ear volume 1.2,
					/// pressure -20 and compliance 0.1 give A and S, and ear volume 3 gives B. Ear
					/// volume 1.5 with pressure -150 matches no branch.
					/// </summary>
					public string[] CalculateJergerClassification()
					{
							 // Both entries start null. An ear volume of -32767 or -32727 skips
							 // every branch below.
							 string[] jerClass = new string[2];

							 //	*.S -> wenn _compliance < 0.25 ml
							 //	*.D -> wenn _compliance > 1,5 ml
							 //	*.=, ansonst, wenn 0,25 ml < _compliance < 1,5 ml
							 
							 if (this._earVolume != -32767 && this._earVolume != -32727)
							 {
										// Type A needs an ear volume from 1 up to but not
										// including 2, and a pressure from -97 to 49 inclusive. If
										// that fails, volumes of 2 or more, or of 0.5 or less,
										// become B, so exactly 0.5 never reaches the peak check.
										if (this._earVolume >= 1 && this._earVolume < 2 && this._pressure <= 49 && this._pressure >= -97)
										{
												 jerClass[0] = "A";

												 if (_compliance < 0.25) jerClass[1] = "S";
												 else if (_compliance <= 1.5) jerClass[1] = "";
												 else if (_compliance > 1.5) jerClass[1] = "D";
												 
										}
										else if (this._earVolume >= 2 || this._earVolume <= 0.5) jerClass[0] = "B";
										else if (this._earVolume >= 0.5 && this._earVolume <= 1)
										{
												 // FindPeak can return null, for example when no
												 // point rises above its predecessor, and then the
												 // type stays B. It is only reached for volumes
												 // between 0.5 and 1 that failed the type A test.
												 ComplCurvePoint peakPoint = FindPeak();
												 jerClass[0] = "B";
							
												 if (peakPoint != null && peakPoint.Pressure <= -100)
														  jerClass[0] = "C";
										}                        
							 }

							 // The loop bound is Length - 1, so only index 0 is replaced with N/A.
							 // Index 1 keeps whatever the branches left, which is null outside
							 // type A.
							 for (int i = 0; i < jerClass.Length - 1; i++)
							 {
										if (jerClass[i] == null)
												 jerClass[i] = "N/A";
							 }

							 return jerClass;
					}

					/// <summary>
					/// Returns the highest point among those whose compliance is higher than the
					/// point before it, or null when no point rises. The inner
					/// check also leaves out the final array element.
					/// </summary>
					private ComplCurvePoint FindPeak()
					{
							 ComplCurvePoint pkCurvePoint = null;
							 for (int i = 0; i < this._complCurve.CurvePoints.Length - 1; i++)
							 {
										int nextPoint = i + 1;

										if (nextPoint < _complCurve.CurvePoints.Length - 1)
										{
												 // A candidate is a point whose Real is greater than
												 // the Real of the point before it. Among the
												 // candidates the largest Real wins, and on a tie the
												 // earlier point is kept.
												 if (this._complCurve.CurvePoints[nextPoint].Compliance.Real >
														   this._complCurve.CurvePoints[i].Compliance.Real &&
														   (pkCurvePoint == null || this._complCurve.CurvePoints[nextPoint].Compliance.Real > pkCurvePoint.Compliance.Real))
														  pkCurvePoint = _complCurve.CurvePoints[nextPoint];
										}
							 }

							 return pkCurvePoint;
					}

					/// <summary>
					/// The field order here is the blob layout: the curve, then ear volume and
					/// compliance as doubles, then pressure, width, probe frequency and ear as
					/// Int16. ParseComplianceTest must read the fields in the same order.
					/// </summary>
					public void EncodeComplianceTest(BlobWriter bw)
					{
							 _complCurve.EncodeComplianceCurve(bw);
							 bw.Write(_earVolume);
							 bw.Write(_compliance);
							 bw.Write(_pressure);
							 bw.Write(_tympWidth);
							 bw.Write(_probeFreq);
							 bw.Write((Int16)_ear);
					}

					public void ParseComplianceTest(BlobReader br)
					{
							 _complCurve.ParseComplianceCurve(br);
							 _earVolume = br.ReadDouble();
							 _compliance = br.ReadDouble();
							 _pressure = br.ReadInt16();
							 _tympWidth = br.ReadInt16();
							 _probeFreq = br.ReadInt16();
							 _ear = (Ear)br.ReadInt16();

							 // Runs only after every field is read, because the classification
							 // uses ear volume, pressure, compliance and the curve.
							 CalculateJergerClassification(); 
					}


					public void ExportTympanogramTestToXML3(XmlDocument xmlDoc, XmlElement tympElement)
					{
							 // Check if we have data to export first
							 if (this._complCurve.CurvePoints[0] != null)
							 {
										XmlElement compliance = xmlDoc.CreateElement("TympanogramTest");

										XmlElement complCurve = xmlDoc.CreateElement("ComplianceCurve");
										this._complCurve.ExportComplianceCurveToXML3(xmlDoc, complCurve);
										compliance.AppendChild(complCurve);

										XmlElement maxComplElement = xmlDoc.CreateElement("MaximumCompliance");
										XmlElement complVal = xmlDoc.CreateElement("ComplianceValue");
										XmlElement arg1 = xmlDoc.CreateElement("ArgumentCompliance1");
										// GetComplValFromDouble turns 0.85 into 85 and 1, and
										// turns either marker value into -32767 for both
										// arguments.
										arg1.InnerText = HelperMethods.GetComplValFromDouble(_compliance)[0].ToString();
										complVal.AppendChild(arg1);
										XmlElement arg2 = xmlDoc.CreateElement("ArgumentCompliance2");
										arg2.InnerText = HelperMethods.GetComplValFromDouble(_compliance)[1].ToString();
										complVal.AppendChild(arg2);
										maxComplElement.AppendChild(complVal);
										XmlElement maxComplUnits = xmlDoc.CreateElement("ComplianceUnit");
										maxComplUnits.InnerText = ACUnit.MilliLiter.ToString();
										maxComplElement.AppendChild(maxComplUnits);
										compliance.AppendChild(maxComplElement);

										XmlElement canalVol = xmlDoc.CreateElement("CanalVolume");
										XmlElement canalVolComplVal = xmlDoc.CreateElement("ComplianceValue");
										XmlElement cArg1 = xmlDoc.CreateElement("ArgumentCompliance1");
										cArg1.InnerText = HelperMethods.GetComplValFromDouble(_earVolume)[0].ToString();
										canalVolComplVal.AppendChild(cArg1);
										XmlElement cArg2 = xmlDoc.CreateElement("ArgumentCompliance2");
										cArg2.InnerText = HelperMethods.GetComplValFromDouble(_earVolume)[1].ToString();
										canalVolComplVal.AppendChild(cArg2);
										canalVol.AppendChild(canalVolComplVal);
										XmlElement canalUnits = xmlDoc.CreateElement("ComplianceUnit");
										canalUnits.InnerText = ACUnit.MilliLiter.ToString();
										canalVol.AppendChild(canalUnits);
										compliance.AppendChild(canalVol);

										XmlElement gradElement = xmlDoc.CreateElement("Gradient");
										XmlElement gradVal = xmlDoc.CreateElement("GradientValue");
										XmlElement gArg1 = xmlDoc.CreateElement("ArgumentCompliance1");
										// The width is written unscaled with a fixed second
										// argument of 1. The compliance values, by contrast, are
										// multiplied by 100.
										gArg1.InnerText = _tympWidth.ToString();
										gradVal.AppendChild(gArg1);
										XmlElement gArg2 = xmlDoc.CreateElement("ArgumentCompliance2");
										gArg2.InnerText = "1";
										gradVal.AppendChild(gArg2);
										gradElement.AppendChild(gradVal);
										XmlElement gradUnits = xmlDoc.CreateElement("GradientUnit");
										gradUnits.InnerText = ACUnit.DekaPascal.ToString();
										gradElement.AppendChild(gradUnits);
										compliance.AppendChild(gradElement);

										XmlElement pressureElement = xmlDoc.CreateElement("Pressure");
										pressureElement.InnerText = _pressure.ToString();
										compliance.AppendChild(pressureElement);

										XmlElement conditionElement = xmlDoc.CreateElement("MeasurementCondition");
										XmlElement earElement = xmlDoc.CreateElement("Ear");
										earElement.InnerText = _ear.ToString();
										conditionElement.AppendChild(earElement);
										XmlElement speedElement = xmlDoc.CreateElement("SweepSpeed");
										// Sweep speed and record mode are fixed strings and are
										// not taken from any field.
										speedElement.InnerText = "100";
										conditionElement.AppendChild(speedElement);
										XmlElement recordElement = xmlDoc.CreateElement("RecordMode");
										recordElement.InnerText = "NonCompensated";
										conditionElement.AppendChild(recordElement);
										XmlElement probeElement = xmlDoc.CreateElement("ProbeFrequency");
										probeElement.InnerText = _probeFreq.ToString();
										conditionElement.AppendChild(probeElement);
										compliance.AppendChild(conditionElement);

										tympElement.AppendChild(compliance);
							 }
					}

					/// <summary>
					/// Top-level elements are matched by name, so their order does not matter and a
					/// missing element leaves its field unchanged. The curve's own Pressure
					/// elements sit inside ComplianceCurve and are never matched here.
					/// </summary>
					public void ParseTympanogramTestFromXML3(XmlNodeList nodes)
					{
							 foreach (XmlNode node in nodes)
							 {
										switch (node.Name)
										{
												 case "ComplianceCurve":
															this._complCurve.ParseComplianceCurveFromXML3(node.ChildNodes);
															break;
												 case "MaximumCompliance":
															// Reads only ArgumentCompliance1 inside
															// ComplianceValue and divides it by 100, so 85
															// becomes 0.85. The -32767 marker passes through
															// unchanged.
															this._compliance = HelperMethods.GetDoubleFromComplVal(Convert.ToInt16(node.ChildNodes[0].ChildNodes[0].InnerText));
															break;
												 case "CanalVolume":
															this._earVolume = HelperMethods.GetDoubleFromComplVal(Convert.ToInt16(node.ChildNodes[0].ChildNodes[0].InnerText));
															break;
												 case "Gradient":
															// The width is read back unscaled, the same way it
															// was exported.
															this._tympWidth = Convert.ToInt16(node.ChildNodes[0].ChildNodes[0].InnerText);
															break;
												 case "Pressure":
															this._pressure = Convert.ToInt16(node.InnerText);
															break;
												 case "MeasurementCondition":
															// Ear and ProbeFrequency are looked up by element
															// name. Enum.Parse needs the Ear member name exactly
															// as the export wrote it.
															this._ear = (Ear)Enum.Parse(typeof(Ear), node["Ear"].InnerText);
															this._probeFreq = Convert.ToInt16(node["ProbeFrequency"].InnerText);
															break;
										}
							 }
					}
		 }
}
