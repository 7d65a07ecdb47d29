/*
 * Models a SISI audiogram with one slot per frequency in its own 11-entry _freqs table. Inside
 * this class, that table and the private GetFreqIndex hide the base versions. The constructor
 * seeds the slots, marks the audiogram initialized and sets a pure tone signal with SISI
 * presentation. The blob form is a fixed number of seven-short records: reading places enabled
 * records by frequency, and writing emits the enabled points followed by default records. XML
 * export and import carry the same fields, and import also places points by stimulus frequency.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    public class SISIAudiogram : AbstractAudiogram
    {
        public SISIAudiogram(short curveCapacity)
            : base(curveCapacity,"SISIAudiogram")
        {
            // _freqs here resolves to this class's static table, so the curve starts with 11
            // points, from 125 to 8000.
            foreach (short freq in _freqs)
            {
                var ap = new AudioPoint(this);
                ap.Freq1 = freq;
                ap.Freq2 = freq;
                ap.Type = AudioPointType.SISIPoint;
                this.Curve.Add(ap);
            }
            IsInitialized = true;
            this.MeasCond.SignalType1 = SignalType.PureTone;
            this.MeasCond.PresentType1 = PresentType.SiSiSignal;
        }

        /// <summary>
        /// Linear search of this class's _freqs: 1500 gives 5, 8000 gives 10, and any frequency not
        /// in the table gives -1.
        /// </summary>
        private short GetFreqIndex(short freq)
        {
            for (int i = 0; i < _freqs.Length; i++)
            {
                if (freq == _freqs[i])
                    return (short)i;
            }
            return (-1);
        }        
        
        public override bool HasData
        {
            get
            {
                bool isEnabled = false;
                // Unlike the pure tone check, status is ignored: any enabled or masked point
                // counts.
                foreach (AudioPoint ap in this.Curve)
                    if (ap.Enabled == true || ap.MaskingEnabled)
                    {
                        isEnabled = true;
                        break;
                    }

                return isEnabled;

            }
            set { base.HasData = value; } 
        }
       
        public override void ParseAudioPointCurve(BlobReader br)
        {
            AudioPoint ap = null;
            for (int i = 0; i < Curve.Capacity; i++)
            {
                ap = new AudioPoint(this);
                ap.Freq1 = br.ReadInt16();
                ap.Intensity1 = br.ReadInt16();
                ap.Freq2 = br.ReadInt16();
                ap.Intensity2 = br.ReadInt16();
                ap.ModSize = br.ReadInt16();
                ap.NofHits  = br.ReadInt16();
                ap.NofIncrements  = br.ReadInt16();
                if(ap.Intensity2 != -32767)
                    ap.MaskingEnabled = true;
                if (ap.Enabled)
                {
                    // Records with a frequency outside the table are dropped, and a repeated
                    // frequency keeps the later record.
                    int indexAP = GetFreqIndex(ap.Freq1);
                    if (indexAP != -1) //not -1
                        Curve[indexAP] = ap;
                    // This goes to the base setter, while the overridden getter above recomputes
                    // its result from the curve.
                    HasData = true;
                }
            }
        }

        public override void EncodeAudioPointCurve(BlobWriter bw)
        {
            var pointsOK= new List<AudioPoint>();
            int writeCount = 0;
            foreach (AudioPoint ap1 in Curve)
            {
                AudioPoint ap = ap1;
                // Every enabled point is written whatever its status, with -32767 in the masking
                // slot when masking is off, which ParseAudioPointCurve reads back as no masking.
                if (ap.Enabled==true) 
                {
                    pointsOK.Add(ap);
                    bw.Write(ap.Freq1);
                    bw.Write(ap.Intensity1);
                    bw.Write(ap.Freq2);
                    if (ap.MaskingEnabled)
                        bw.Write(ap.Intensity2);
                    else
                        bw.Write((short)-32767);
                    bw.Write(ap.ModSize);
                    bw.Write(ap.NofHits);
                    bw.Write(ap.NofIncrements);
                    writeCount++;
                }
            }

            // Default records fill the rest up to the capacity: capacity 11 with 4 enabled points
            // gives 7 padding records and 77 shorts in all.
            for (int i = 0; i < Curve.Capacity - writeCount; i++)
            {
                AudioPoint ap = new AudioPoint();
                bw.Write(ap.Freq1);
                bw.Write(ap.Intensity1);
                bw.Write(ap.Freq2);
                bw.Write(ap.Intensity2);
                bw.Write(ap.ModSize);
                bw.Write(ap.NofHits);
                bw.Write(ap.NofIncrements);
            }
        }
        public override void ExportCurveToXML(XmlDocument xmlDoc, XmlElement audElement, string elementName)
        {
            XmlElement ap;
            XmlElement element;
          
            foreach (AudioPoint audPoint in Curve)
            {
                // Points without a stimulus intensity or still at Init are skipped here, although
                // the blob encoder writes enabled points of any status.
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
                    if (audPoint.MaskingEnabled)
                    {
                        element = xmlDoc.CreateElement("MaskingLevel");
                        element.InnerText = audPoint.MaskingLevel.ToString();
                        ap.AppendChild(element);
                    }
                    element = xmlDoc.CreateElement("ModulationSize");
                    element.InnerText = audPoint.ModSize.ToString();
                    ap.AppendChild(element);

                    element = xmlDoc.CreateElement("NumberOfAnswers");
                    element.InnerText = audPoint.NofHits.ToString();
                    ap.AppendChild(element);
                    element = xmlDoc.CreateElement("NumberOfIncrements");
                    element.InnerText = audPoint.NofIncrements.ToString();
                    ap.AppendChild(element);
                    audElement.AppendChild(ap);
                }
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
                        // Status is not imported and unknown element names are ignored, so each
                        // point keeps the status set by the constructor.
                        switch (childNode.Name)
                        {
                            case "StimulusFrequency":
                                ap.Freq1 = Convert.ToInt16(childNode.InnerText);                                
                                break;
                            case "StimulusLevel":
                                // Convert.ToInt16 throws for non-numeric or out-of-range text, and
                                // the exception leaves this method with the earlier points already
                                // stored.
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
                            case "NumberOfAnswers":
                                ap.NofHits = Convert.ToInt16(childNode.InnerText);
                                break;
                            case "NumberOfIncrements":
                                ap.NofIncrements = Convert.ToInt16(childNode.InnerText);
                                break;
                            default:
                            break;
                        }                       
                    }
                    // Uses this class's GetFreqIndex, so Freq1 must be one of the 11 table
                    // frequencies for the slot index to be valid, and the target curve must
                    // already hold that slot.
                    aud.Curve[GetFreqIndex(ap.Freq1)] = ap;
                }
            }
        }
     
        /// <summary>
        /// Shared by every instance and writable, so changing it changes slot lookup and the curve
        /// of audiograms built afterwards.
        /// </summary>
        public static short[] _freqs = new short[] { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 };
    }
}
