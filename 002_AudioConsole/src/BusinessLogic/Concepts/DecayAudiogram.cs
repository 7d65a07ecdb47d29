/*
 * Holds a curve of six-short records and converts it to and from a binary blob and XML. Each
 * record has two frequency/intensity pairs plus a start time and an end time, and no status field.
 * The binary reader keeps enabled points and returns quietly at the first failure. The binary
 * writer always emits as many records as the curve's capacity, padding the curve itself. XML
 * export and import use matching element names, and import places each point by its stimulus
 * frequency.
 */
using System;
using System.Xml;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class DecayAudiogram : AbstractAudiogram
    {       
        public DecayAudiogram(short curveCapacity,string description)
            : base(curveCapacity, description)
        {
        }

        public override void ParseAudioPointCurve(BlobReader br)
        {
            // Every exception from reading or adding is caught and dropped, so a short or damaged
            // blob returns normally with the points read before the failure already in Curve.
            try
            {
                AudioPoint ap = null;
                for (int i = 0; i < Curve.Capacity; i++)
                {
                    ap = new AudioPoint(this);
                    ap.Freq1 = br.ReadInt16();
                    ap.Intensity1 = br.ReadInt16();
                    ap.Freq2 = br.ReadInt16();
                    ap.Intensity2 = br.ReadInt16();
                    ap.StartTimeSec = br.ReadInt16();
                    ap.EndTimeSec = br.ReadInt16();
                    if (ap.Intensity2 != -32767)
                        ap.MaskingEnabled = true;
                    if(ap.Enabled)
                        Curve.Add(ap);
                }
            }
            catch (Exception)
            {
            }
        }
        public override void EncodeAudioPointCurve(BlobWriter bw)
        {
            for (int i = 0; i < Curve.Capacity; i++)
            {
                // Pads Curve in place so that indexing up to Capacity is valid: a curve of 4
                // points with capacity 10 gets 6 parameterless points, and the blob gets 10
                // records of 6 shorts.
                if (i > Curve.Count - 1)
                    Curve.Add(new AudioPoint());
                bw.Write(Curve[i].Freq1);
                bw.Write(Curve[i].Intensity1);
                bw.Write(Curve[i].Freq2);
                bw.Write(Curve[i].Intensity2);
                bw.Write(Curve[i].StartTimeSec);
                bw.Write(Curve[i].EndTimeSec);
            }
        }
        public override void ParseCurveFromXML(XmlNodeList audiopointList, AbstractAudiogram aud)
        {
            foreach (XmlNode node in audiopointList)
            {
                if (node.ChildNodes.Count > 0)
                {
                    AudioPoint ap = new AudioPoint(aud);
                    for (int i = 0; i < node.ChildNodes.Count; i++)
                    {
                        XmlNode childNode = node.ChildNodes[i];
                        // No status element is read, and unknown names fall through the switch, so
                        // Status keeps whatever the AudioPoint constructor set.
                        switch (childNode.Name)
                        {
                            case "StimulusFrequency":
                                ap.Freq1 = Convert.ToInt16(childNode.InnerText);                                
                                break;
                            case "StimulusLevel":
                                ap.SetdBLevel = Convert.ToInt16(childNode.InnerText);
                                break;
                            case "MaskingFrequency":
                                ap.Freq2 = Convert.ToInt16(childNode.InnerText);
                                break;
                            case "MaskingLevel":
                                ap.MaskingLevel = Convert.ToInt16(childNode.InnerText);
                                break;
                            case "StartTime":
                                // Convert.ToInt16 throws for non-numeric text or values outside
                                // the short range, and the exception leaves this method with the
                                // earlier points already stored.
                                ap.StartTimeSec = Convert.ToInt16(childNode.InnerText);
                                break;
                            case "EndTime":
                                ap.EndTimeSec = Convert.ToInt16(childNode.InnerText);
                                break;
                            }
                        }
                    // Replaces the slot found from the stimulus frequency, so that frequency must
                    // map to an existing index in the target curve; repeated frequencies keep the
                    // last point.
                    aud.Curve[GetFreqIndex(ap.Freq1)] = ap;
                }
            }
        }

        public override void ExportCurveToXML(XmlDocument xmlDoc, XmlElement audElement, string elementName)
        {
            XmlElement ap;
            XmlElement element;
          
            foreach (AudioPoint audPoint in Curve)
            {
                // Points without a stimulus intensity or still at Init are skipped, so a point
                // imported from XML is exported again only if its Status is not Init.
                if (audPoint.Intensity1 != -32767 && 
                    audPoint.Status != AudioPointStatus.Init)
                {
                    ap = xmlDoc.CreateElement(elementName);
                    element = xmlDoc.CreateElement("StimulusFrequency");
                    element.InnerText = audPoint.Freq1.ToString();
                    ap.AppendChild(element);

                    element = xmlDoc.CreateElement("StimulusLevel");
                    element.InnerText = audPoint.dBLevel.ToString();
                    ap.AppendChild(element);

                    element = xmlDoc.CreateElement("MaskingFrequency");
                    element.InnerText = audPoint.Freq2.ToString();
                    ap.AppendChild(element);
                    // MaskingLevel is emitted only for masked points, matching the optional
                    // MaskingLevel case in ParseCurveFromXML.
                    if (audPoint.MaskingEnabled)
                    {
                        element = xmlDoc.CreateElement("MaskingLevel");
                        element.InnerText = audPoint.MaskingLevel.ToString();
                        ap.AppendChild(element);
                    }

                    element = xmlDoc.CreateElement("StartTime");
                    element.InnerText = audPoint.StartTimeSec.ToString();
                    ap.AppendChild(element);
                    element = xmlDoc.CreateElement("EndTime");
                    element.InnerText = audPoint.EndTimeSec.ToString();
                    ap.AppendChild(element);
                    audElement.AppendChild(ap);
                }
            }
        }
    }
}
