using System;
using System.Xml;
using System.Collections.Generic;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Class that holds the PureToneAUdiometry Bone conduction audiogram
    /// </summary>
    public class WeberAudiogram : PureToneAudiogram
    {
        
        /// <summary>
        /// Class that holds the PureToneAUdiometry Bone conduction audiogram
        /// </summary>
        public WeberAudiogram() : base(11, "Weber audiogram")
        {
            // One point per entry of _freqs, so the curve index matches GetFreqIndex; binary
            // parsing overwrites these slots by position.
            this._weberCurve = new List<WeberPoint>();
            foreach (Int16 f in _freqs)
            {
                WeberPoint weberPoint = new WeberPoint();
                weberPoint.Frequency = f;
                // -32767 marks an unset value; HasData and the no-response rule both test for it.
                weberPoint.Intensity = -32767;
                weberPoint.Side = -32767;
                weberPoint.Type = AudioPointType.WeberPoint;
                this._weberCurve.Add(weberPoint);
            }
            IsInitialized = true;
            this.MeasCond.SignalOutput1 = AudioConsole.BusinessLogic.Concepts.SignalOutput.BoneWeber;
        }

        /// <summary>
        /// Parse the WEBER-specific audiopoints from the incoming binary blob stream.
        /// Will only be executed in "normal" windows .NET mode.
        /// </summary>
        /// <param name="br"></param>
        public override void ParseAudioPointCurve(BlobReader br)
        {
            // Reads exactly 11 triples and writes them over the 11 slots built in the constructor;
            // the stream must hold them in the same order EncodeAudioPointCurve writes them.
            for (int fIndex = 0; fIndex < 11; fIndex++)
            {
                WeberPoint weberPoint = new WeberPoint();
                weberPoint.Frequency = br.ReadInt16();
                weberPoint.Intensity = br.ReadInt16(); // physical dB in this particular audiogram representation
                weberPoint.Side = br.ReadInt16();
                // An intensity with no side recorded is read as a presented tone the patient gave
                // no answer to.
                if (weberPoint.Intensity != -32767 && weberPoint.Side == -32767)
                    weberPoint.Status = AudioPointStatus.NoResponse;
                this._weberCurve[fIndex] = weberPoint;
            }
        }
        /// <summary>
        /// Encode/transform the WEBER-specific Audiopoints and prepare to stream them to a suitable output (in this case: stream the audioPoints into the binary blob stream,
        /// and thereby prepare it for etiher storing to a file as binary or send it to a Notes device)
        /// Will only be executed in "normal" windows .NET mode
        /// </summary>
        /// <param name="bw"></param>
        public override void EncodeAudioPointCurve(BlobWriter bw)
        {
            // Writes every point, set or not, as three Int16 values (frequency, intensity, side),
            // so the blob always carries one triple per slot.
            foreach (WeberPoint weberPoint in this._weberCurve)
            {
                bw.Write(weberPoint.Frequency);
                bw.Write(weberPoint.Intensity); 
                bw.Write(weberPoint.Side);   
            }
        }
        /// <summary>
        /// Prepare and export this audiogram's Audiopoints to an XML document
        /// </summary>
        /// <param name="currAction"></param>
        /// <param name="xmlDoc"></param>
        public override void ExportAudiogramToXML(XmlElement currAction, XmlDocument xmlDoc, string elementName, string audioPointName)
        {
            // An audiogram with no side set on any point adds no element at all, not an empty one.
            if (HasData)
            {
                XmlElement audiogramElement = xmlDoc.CreateElement(elementName);
                currAction.AppendChild(audiogramElement);
                this.ExportCurveToXML(xmlDoc, audiogramElement, audioPointName);
            }
        }

        /// <summary>
        /// Prepare and export this audiogram's Audiopoints to an XML document
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="audElement"></param>
        /// <param name="elementName"></param>
        public override void ExportCurveToXML(XmlDocument xmlDoc, XmlElement audElement, string elementName)
        {
            XmlElement audiopointElement;
            XmlElement audiopointPropertyElement;
            string resp = "";

            foreach (WeberPoint weberPoint in (this.WeberCurve))
            {
                // Only enabled points are written; the others leave no XML node and keep their
                // defaults when read back.
                if (weberPoint.Enabled)
                {
                    audiopointElement = xmlDoc.CreateElement(elementName);

                    audiopointPropertyElement = xmlDoc.CreateElement("StimulusFrequency");
                    audiopointPropertyElement.InnerText = weberPoint.Frequency.ToString();
                    audiopointElement.AppendChild(audiopointPropertyElement);

                    audiopointPropertyElement = xmlDoc.CreateElement("StimulusLevel");
                    audiopointPropertyElement.InnerText = weberPoint.dBLevel.ToString();
                    audiopointElement.AppendChild(audiopointPropertyElement);

                    resp = "";
                    // Side codes 0, 1 and 2 map to Middle, Left and Right; any other value,
                    // including the unset -32767, writes an empty response.
                    switch (weberPoint.Side)
                    {
                        case 0:
                            resp = "Middle";
                            break;
                        case 1:
                            resp = "Left";
                            break;
                        case 2:
                            resp = "Right";
                            break;
                    }

                    audiopointPropertyElement = xmlDoc.CreateElement("StimulusResponse");
                    audiopointPropertyElement.InnerText = resp;
                    audiopointElement.AppendChild(audiopointPropertyElement);

                    audiopointPropertyElement = xmlDoc.CreateElement("WeberPointStatus");
                    // A no-response point is written as "NoResponse"; every other status as "Normal".
                    audiopointPropertyElement.InnerText = (weberPoint.Status == AudioPointStatus.NoResponse) ? "NoResponse" : "Normal";
                    audiopointElement.AppendChild(audiopointPropertyElement);

                    audElement.AppendChild(audiopointElement);
                }
            }//for
        }

        /// <summary>
        /// In .NET mode only: Parses the audiograms's points from the incoming XMLDocument and persists them in the memory
        /// </summary>
        /// <param name="audElement"></param>
        /// <param name="placeHolder"></param>
        /// <param name="audioPointsElementName"></param>
        /// <returns></returns>
        public bool ParseAudiogramFromXML(XmlElement audElement, WeberAudiogram placeHolder, string audioPointsElementName)
        {
            // Any parse error, such as a non-numeric level, is swallowed and reported as false;
            // points already stored before the error stay changed.
            try
            {
                XmlNodeList audiopointList = audElement.GetElementsByTagName(audioPointsElementName);
                // No matching elements counts as a failed parse, and the placeholder is left
                // untouched.
                if (audiopointList.Count == 0) return false;
                placeHolder.ParseCurveFromXML(audiopointList, placeHolder);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// In .NET mode only: Parses the audiopoints from the incoming XMLNodeList and updates the data structures in memory
        /// </summary>
        /// <param name="audiopointList"></param>
        /// <param name="aud"></param>
        public override void ParseCurveFromXML(XmlNodeList audiopointList, AbstractAudiogram aud)
        {
            WeberPoint weberPoint;
            int j;
            XmlNode childNode;
            Int16 resp;
            foreach (XmlNode audiopoint in audiopointList)
            {
                if (audiopoint.ChildNodes.Count > 0)
                {
                    // Each XML point starts fresh, so fields missing from the element keep the
                    // WeberPoint defaults.
                    weberPoint = new WeberPoint(aud);
                    for (j = 0; j < audiopoint.ChildNodes.Count; j++)
                    {
                        childNode = audiopoint.ChildNodes[j];
                        switch (childNode.Name)
                        {
                            case "StimulusFrequency":
                                weberPoint.Frequency = Convert.ToInt16(childNode.InnerText);
                                break;
                            case "StimulusLevel":
                                weberPoint.SetdBLevel(Convert.ToInt16(childNode.InnerText));
                                break;
                            case "StimulusResponse":
                                // An unknown or empty response text falls back to 0 (Middle), so
                                // an unset side written as empty reads back as Middle.
                                resp = 0;
                                if (childNode.InnerText == "Middle") resp = 0;
                                if (childNode.InnerText == "Left") resp = 1;
                                if (childNode.InnerText == "Right") resp = 2;
                                weberPoint.Side = resp;
                                break;
                            case "WeberPointStatus":
                                // "NoResponse" sets the point to NoResponse; any other text sets it to Heard.
                                weberPoint.Status = (childNode.InnerText == "NoResponse") ? AudioPointStatus.NoResponse : AudioPointStatus.Heard;
                                break;
                            default: break;
                        }//switch
                    }//for

                    ((WeberAudiogram)aud).WeberCurve[GetFreqIndex(weberPoint.Frequency)] = weberPoint;
                }
            }//foreach
        }

        /// <summary>
        /// true if this audiogram already has some data in it; otherwise false.
        /// </summary>
        /// <returns></returns>
        public override bool HasData
        {
            get
            {
                // Only Side decides presence of data; a point with an intensity but no side does
                // not count.
                foreach (WeberPoint w in _weberCurve)
                {
                    if (w.Side != -32767) return true;
                }
                return false;
            }
        }

        public List<WeberPoint> WeberCurve
        {
            get { return _weberCurve; }
            set { _weberCurve = value; }
        }

        private List<WeberPoint> _weberCurve;
    }

    /// <summary>
    /// This is a null audiogram - has no parameters except Name.
    /// </summary>
    public class NullAudiogram : AbstractAudiogram
    {
        /// <summary>
        /// Holds no points, so every curve operation below does nothing.
        /// </summary>
        public NullAudiogram() : base(0, "NullAudiogram")
        {
        }
        
        public override void ParseAudioPointCurve(BlobReader br)
        {
        }
        public override void EncodeAudioPointCurve(BlobWriter bw)
        {
        }
        public override void ExportCurveToXML(XmlDocument xmlDoc, XmlElement audElement, string elementName)
        {
        }        
        public override void ParseCurveFromXML(XmlNodeList audiopointList, AbstractAudiogram aud)
        {
        }
    }
}
