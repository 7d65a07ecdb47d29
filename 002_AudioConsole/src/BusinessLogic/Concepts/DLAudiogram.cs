/*
 * Holds a curve of six-short records and converts it to and from a binary blob and XML. Each
 * record has two frequency/intensity pairs, a modulation size and a status. The binary reader
 * keeps enabled points, and the binary writer always emits as many records as the curve's
 * capacity, padding the curve itself. XML export skips points without a stimulus intensity or
 * still at Init. XML import places each point in the slot found from its stimulus frequency. The
 * status tag name depends on the caller's element name, and the importer accepts either variant.
 */
using System;
using System.Xml;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class DLAudiogram : AbstractAudiogram
    {

        public DLAudiogram(short curveCapacity,string description)
            : base(curveCapacity, description)
        {
        }
     
        public override void ParseAudioPointCurve(BlobReader br)
        {
            AudioPoint ap =null;
            for (int i = 0; i < Curve.Capacity; i++)
            {
                ap = new AudioPoint(this);
                ap.Freq1 = br.ReadInt16();
                ap.Intensity1 = br.ReadInt16();
                ap.Freq2 = br.ReadInt16();
                ap.Intensity2= br.ReadInt16();
                ap.ModSize= br.ReadInt16();
                ap.Status = (AudioPointStatus)br.ReadInt16();
                // -32767 in the masking intensity means no masking; any other value turns masking
                // on.
                if (ap.Intensity2 != -32767)
                    ap.MaskingEnabled = true;
                if(ap.Enabled)
                    Curve.Add(ap);
            }
        }

        public override void EncodeAudioPointCurve(BlobWriter bw)
        {            
            // Points beyond Count are appended to Curve itself before being written, so a curve
            // with 3 points and capacity 10 ends with 10 points, and the blob holds 10 records of
            // 6 shorts.
            for (int i = 0; i < Curve.Capacity; i++)
            {
                if (i > Curve.Count - 1)
                    Curve.Add(new AudioPoint());
                bw.Write(Curve[i].Freq1);
                bw.Write(Curve[i].Intensity1);
                bw.Write(Curve[i].Freq2);
                bw.Write(Curve[i].Intensity2);
                bw.Write(Curve[i].ModSize);
                bw.Write((short)Curve[i].Status);
            }

        }
        public override void ExportCurveToXML(XmlDocument xmlDoc, XmlElement audElement, string elementName)
        {
            XmlElement ap;
            XmlElement element;
            string statusElementName;
            foreach (AudioPoint audPoint in Curve)
            {
                // Points without a stimulus intensity or still at Init are left out; MaskingLevel
                // is written only for masked points, so the importer treats it as optional.
                if (audPoint.Intensity1 != -32767 && 
                    audPoint.Status!=AudioPointStatus.Init)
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
                    if (audPoint.MaskingEnabled)
                    {
                        element = xmlDoc.CreateElement("MaskingLevel");
                        element.InnerText = audPoint.MaskingLevel.ToString();
                        ap.AppendChild(element);
                    }
                    element = xmlDoc.CreateElement("ModulationSize");
                    element.InnerText = audPoint.ModSize.ToString();
                    ap.AppendChild(element);

                    // The status tag follows the point element name: "DifferenceLimenFrequency"
                    // gives DifferenceLimenFrequencyPointStatus, and any other name gives the
                    // intensity variant.
                    statusElementName = "DifferenceLimenIntensityPointStatus";
                    if(elementName=="DifferenceLimenFrequency")
                        statusElementName="DifferenceLimenFrequencyPointStatus";
                    
                    element = xmlDoc.CreateElement(statusElementName);
                    // Status is written as its enum member name, which ParseCurveFromXML turns
                    // back into the value with Enum.Parse.
                    element.InnerText = audPoint.Status.ToString();
                    ap.AppendChild(element);
                    audElement.AppendChild(ap);
                }
            }
        }
        public override void ParseCurveFromXML(XmlNodeList audiopointList, AbstractAudiogram aud)
        {
            foreach (XmlNode node in audiopointList)
            {
                // Nodes with no child nodes are skipped and produce no point.
                if (node.ChildNodes.Count > 0)
                {
                    AudioPoint ap = new AudioPoint(aud);
                    for (int i = 0; i < node.ChildNodes.Count; i++)
                    {
                        XmlNode childNode = node.ChildNodes[i];
                        switch (childNode.Name)
                        {
                            case "StimulusFrequency":
                                // Convert.ToInt16 throws for non-numeric text or values outside
                                // the short range, and the exception leaves this method with the
                                // earlier points already stored.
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
                            case "ModulationSize":
                                ap.ModSize = Convert.ToInt16(childNode.InnerText);
                                break;
                            default:
                                // Any element whose name contains "PointStatus" is taken as the
                                // status, so both tag names written by ExportCurveToXML are
                                // accepted; an unknown member name makes Enum.Parse throw.
                                if (childNode.Name.IndexOf("PointStatus")!=-1)
                                    ap.Status = (AudioPointStatus)Enum.Parse(typeof(AudioPointStatus), childNode.InnerText);
                                break;
                        }                       
                    }
                    // Replaces the slot chosen by GetFreqIndex for the stimulus frequency, so the
                    // target curve must already hold that slot; a later node with the same
                    // frequency overwrites an earlier one.
                    aud.Curve[GetFreqIndex(ap.Freq1)] = ap;
                }
            }
        }
 
    }
}
