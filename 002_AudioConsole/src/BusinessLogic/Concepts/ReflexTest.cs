/*
 * Holds one acoustic reflex test: its reflex curve, result, signal level, stimulus frequency,
 * probe frequency, ear volume, signal output and ear. It converts the test to and from a blob and
 * an XML tree. The blob layout is the curve followed by the scalar fields in a fixed order that
 * parsing repeats. XML export adds fixed SignalType and TestType values among the measurement
 * conditions, and XML parsing reads those conditions back by position.
 */
using System;
using System.Xml;

namespace AudioConsole.BusinessLogic.Concepts
{
		 public class ReflexTest
		 {
					ReflexSignalOutput _signalOutput;
					Ear _ear;
					ReflexCurve _reflexCurve = new ReflexCurve();

					/// <summary>
					/// Int16.MinValue + 1 is -32767, the same missing-value marker used by
					/// ACCompliance and the curve points.
					/// </summary>
					Int16 _reflexResult = Int16.MinValue + 1;
					Int16 _reflexLevel = Int16.MinValue + 1;
					Int16 _frequency = Int16.MinValue + 1;
					Int16 _probeFreq = Int16.MinValue + 1;
					double _earVolume = -32767;

					public ReflexTest()
					{ }

					public ReflexCurve ReflexCurve
					{
							 get
							 {
										return _reflexCurve;
							 }
							 set
							 {
										_reflexCurve = value;
							 }
					}

					public Int16 ReflexResult
					{
							 get
							 {
										return _reflexResult;
							 }
							 set
							 {
										_reflexResult = value;
							 }
					}

					public Int16 ReflexLevel
					{
							 get
							 {
										return _reflexLevel;
							 }
							 set
							 {
										_reflexLevel = value;
							 }
					}

					public ReflexSignalOutput SignalOutput
					{
							 get
							 {
										return _signalOutput;
							 }
							 set
							 {
										_signalOutput = value;
							 }
					}

					public Int16 Frequency
					{
							 get
							 {
										return _frequency;
							 }
							 set
							 {
										_frequency = value;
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

					public string ReflexLevelFriendly
					{
							 get
							 {
										// Integer division truncates, so a level of 855 shows as
										// "85 dB" and the -32767 marker shows as "-3276 dB".
										return string.Format("{0} dB", _reflexLevel / 10); 
							 }
					}

					public bool ReflexResultBool
					{
							 get
							 {
										// Any result of 1 or more counts as true. Zero, negative
										// values and the -32767 marker are false.
										return (_reflexResult >= 1 ? true : false);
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
					/// Writes the curve's 128 points, then result, level, frequency and probe
					/// frequency as Int16, ear volume as a double, and signal output and ear as
					/// Int16. ParseReflexTest reads the fields in the same order.
					/// </summary>
					public void EncodeReflexTest(BlobWriter bw)
					{
							 _reflexCurve.EncodeReflexCurve(bw);
							 bw.Write(_reflexResult);
							 bw.Write(_reflexLevel);
							 bw.Write(_frequency);
							 bw.Write(_probeFreq);
							 bw.Write(_earVolume);
							 bw.Write((Int16)_signalOutput);
							 bw.Write((Int16)_ear);
					}

					public void ParseReflexTest(BlobReader br)
					{
							 _reflexCurve.ParseReflexCurve(br);
							 _reflexResult = br.ReadInt16();
							 _reflexLevel = br.ReadInt16();
							 _frequency = br.ReadInt16();
							 _probeFreq = br.ReadInt16();
							 _earVolume = br.ReadDouble();
							 _signalOutput = (ReflexSignalOutput)br.ReadInt16();
							 _ear = (Ear)br.ReadInt16();
					}

					public void ExportReflexTestToXML3(XmlDocument xmlDoc, XmlElement tympElement)
					{
							 // Exports only when the first curve slot is non-null. The default
							 // ReflexCurve fills that slot, so a test left at its defaults is
							 // still exported with marker values.
							 if (this._reflexCurve.CurvePoints[0] != null)
							 {
										XmlElement reflexElement = xmlDoc.CreateElement("ReflexTest");

										XmlElement refCurveElement = xmlDoc.CreateElement("ReflexCurve");
										this.ReflexCurve.ExportReflexCurveToXML3(xmlDoc, refCurveElement);
										reflexElement.AppendChild(refCurveElement);

										XmlElement reflexResult = xmlDoc.CreateElement("ResultOfReflexTest");
										reflexResult.InnerText = _reflexResult.ToString();
										reflexElement.AppendChild(reflexResult);

										XmlElement impedCondition = xmlDoc.CreateElement("ImpedanceMeasurementCondition");
										XmlElement earElement = xmlDoc.CreateElement("Ear");
										earElement.InnerText = _ear.ToString();
										impedCondition.AppendChild(earElement);
										// SignalLevel holds the raw level, not the divided value
										// that ReflexLevelFriendly shows.
										XmlElement reflexLevelElement = xmlDoc.CreateElement("SignalLevel");
										reflexLevelElement.InnerText = _reflexLevel.ToString();
										impedCondition.AppendChild(reflexLevelElement);
										XmlElement moduleNameElement = xmlDoc.CreateElement("SignalType");
										// SignalType and TestType are fixed strings. They still
										// occupy positions 2 and 6, which ParseReflexTestFromXML3
										// skips over.
										moduleNameElement.InnerText = "PureTone";
										impedCondition.AppendChild(moduleNameElement);
										XmlElement signalOutputElement = xmlDoc.CreateElement("SignalOutput");
										signalOutputElement.InnerText = _signalOutput.ToString();
										impedCondition.AppendChild(signalOutputElement);
										XmlElement freqElement = xmlDoc.CreateElement("Frequency");
										freqElement.InnerText = _frequency.ToString();
										impedCondition.AppendChild(freqElement);
										XmlElement probeElement = xmlDoc.CreateElement("ProbeFrequency");
										probeElement.InnerText = _probeFreq.ToString();
										impedCondition.AppendChild(probeElement);
										XmlElement testElement = xmlDoc.CreateElement("TestType");
										testElement.InnerText = "FixedLevel";
										impedCondition.AppendChild(testElement);
										// CanalVolume comes last, at position 7.
										// GetComplValFromDouble writes 1.2 as 120 and 1, or -32767
										// twice for a marker value.
										XmlElement canalVol = xmlDoc.CreateElement("CanalVolume");
										XmlElement complVal = xmlDoc.CreateElement("ComplianceValue");
										XmlElement arg1 = xmlDoc.CreateElement("ArgumentCompliance1");
										arg1.InnerText = HelperMethods.GetComplValFromDouble(_earVolume)[0].ToString();
										complVal.AppendChild(arg1);
										XmlElement arg2 = xmlDoc.CreateElement("ArgumentCompliance2");
										arg2.InnerText = HelperMethods.GetComplValFromDouble(_earVolume)[1].ToString();
										complVal.AppendChild(arg2);
										canalVol.AppendChild(complVal);
										impedCondition.AppendChild(canalVol);
										reflexElement.AppendChild(impedCondition);

										tympElement.AppendChild(reflexElement);
							 }
					}

					/// <summary>
					/// Top-level elements are matched by name, but values inside
					/// ImpedanceMeasurementCondition are read by position. The child order written
					/// by the export therefore must not change.
					/// </summary>
					public void ParseReflexTestFromXML3(XmlNodeList nodes)
					{
							 foreach (XmlNode node in nodes)
							 {
										switch (node.Name)
										{
												 case "ReflexCurve":
															this._reflexCurve.ParseReflexCurveFromXML3(node.ChildNodes);
															break;
												 case "ResultOfReflexTest":
															this.ReflexResult = Convert.ToInt16(node.InnerText);
															break;
												 case "ImpedanceMeasurementCondition":
															// Positions read here are 0 Ear, 1 SignalLevel, 3
															// SignalOutput, 4 Frequency, 5 ProbeFrequency and 7
															// CanalVolume. CanalVolume's ArgumentCompliance1 is
															// divided by 100, so 120 becomes 1.2.
															this._ear = (Ear)Enum.Parse(typeof(Ear), node.ChildNodes[0].InnerText);
															this._reflexLevel = Convert.ToInt16(node.ChildNodes[1].InnerText);
															// Enum.Parse needs the enum member name, as ToString
															// wrote it on export.
															this._signalOutput = (ReflexSignalOutput)Enum.Parse(typeof(ReflexSignalOutput), node.ChildNodes[3].InnerText);
															this._frequency = Convert.ToInt16(node.ChildNodes[4].InnerText);
															this._probeFreq = Convert.ToInt16(node.ChildNodes[5].InnerText);
															this._earVolume = HelperMethods.GetDoubleFromComplVal(Convert.ToInt16(node.ChildNodes[7].ChildNodes[0]["ArgumentCompliance1"].InnerText));
															break;
										}
							 }
					}
		 }
}
