/*
 * Holds speech audiometry points, each with a presentation level, masking, score and word count
 * but no frequency. Both add methods accept a point only while fewer than twelve points are
 * enabled, and they sort the curve after inserting. AddAudioPoint replaces a point of equal level,
 * while AddAudioPointFromBlob always appends. ParseAudioPointCurve reads four-short records and
 * passes the enabled ones to AddAudioPointFromBlob. XML import clears the target curve, appends
 * points in document order and then calls HandleCurveTypeMap.
 */
using System;
using System.Xml;


namespace AudioConsole.BusinessLogic.Concepts
{
    public class SpeechAudiogram : AbstractAudiogram
    {
        private SpeechMaterialObject _speechMaterial=null;

        /// <summary>
        /// Defaults to one channel until a caller sets SpeechMaterialChannels.
        /// </summary>
        private int _speechMaterialChannels = 1;

        public SpeechAudiogram(short curveCapacity,string description)
            : base(curveCapacity, description)
        {
        }

        public SpeechMaterialObject SpeechMaterial
        {
            get { return _speechMaterial; }
            set { _speechMaterial = value; }
        }
        public int SpeechMaterialChannels
        {
            get { return _speechMaterialChannels; }
            set { _speechMaterialChannels = value; }
        }


        public int GetNumberofEnabledSpeechPoints()
        {
            int numOfSpeechPoints = 0;
            foreach(AudioPoint ap in Curve)
            { 
                if (ap.Enabled)
                    numOfSpeechPoints++;
            }

            return numOfSpeechPoints;
        }

        public override void AddAudioPoint(AudioPoint ap) 
        {
            // Once twelve points are enabled the call does nothing, even when the new point would
            // only replace an existing one of the same level.
            if (GetNumberofEnabledSpeechPoints() < 12)
            {//still adding 
                // HasData is set only when both the level and the score are present, but the
                // getter below recomputes its result from Enabled alone.
                if ((ap.dBLevel != -32767) && (ap.ScorePoints != -32767))
                    HasData = true;
                int index = -1;
                // The loop does not stop at the first match, so with duplicate levels the last
                // matching slot is replaced; a curve with 40 and 50 dB points plus a new 50 dB
                // point still has two points.
                for(int i=0;i<Curve.Count;i++)
                {
                    if (Curve[i].dBLevel == ap.dBLevel)
                    {
                        index = i;
                    }
                }
                if (index != -1) //existed
                    Curve[index] = ap;
                else
                    Curve.Add(ap);

                // Sorting after each insert uses AudioPoint's own comparison, so positions in
                // Curve change with every add.
                this.Curve.Sort();
            }
                
        }
        public void AddAudioPointFromBlob(AudioPoint ap)
        {

            if (GetNumberofEnabledSpeechPoints() < 12)
            {//still adding 
                if ((ap.dBLevel != -32767))
                {
                    // A level without a score is stored with a score of 0 instead of -32767.
                    if (ap.ScorePoints == -32767)
                        ap.ScorePoints = 0;

                    HasData = true;
                }

                // There is no duplicate check here, so two records with the same level both end up
                // in the curve.
                Curve.Add(ap);

                this.Curve.Sort();
            }

        }
        public override bool HasData
        {
            get
            {
                // Only Enabled is checked; the base setter used by the add methods does not affect
                // the result.
                foreach (AudioPoint ap in this.Curve)                   
                    if (ap.Enabled==true)
                        return true;

                return false;
            }           
        }
       
        public override void ParseAudioPointCurve(BlobReader br)
        {
            AudioPoint ap = null;
            for (int i = 0; i < Curve.Capacity; i++)
            {
                ap = new AudioPoint(this);
                ap.Intensity1 = br.ReadInt16();
                ap.Intensity2 = br.ReadInt16();
                ap.Score= br.ReadInt16();
                ap.Words = br.ReadInt16();
                // Status becomes Heard only when a level is present; the record has no frequency,
                // so Freq1 and Freq2 keep their constructor values.
                if (ap.Intensity1 != -32767)
                  ap.Status=AudioPointStatus.Heard;
                if (ap.Intensity2 != -32767)
                    ap.MaskingEnabled = true;
                if(ap.Enabled)
                    AddAudioPointFromBlob(ap);

                
            }

        }

        public override void EncodeAudioPointCurve(BlobWriter bw)
        {
            // Pads Curve in place up to the capacity and writes one four-short record per slot:
            // Init slots get -32767 as the level, and unmasked slots get -32767 as the masking
            // value.
            for (int i = 0; i < Curve.Capacity; i++)
            {
                if (i > Curve.Count - 1)
                    Curve.Add(new AudioPoint());
                if (Curve[i].Status == AudioPointStatus.Init)
                    bw.Write((short)-32767);
                else                
                    bw.Write(Curve[i].Intensity1);
                if (Curve[i].MaskingEnabled)
                    bw.Write(Curve[i].Intensity2);
                else
                    bw.Write((short)-32767);
                bw.Write(Curve[i].ScorePoints);
                bw.Write(Curve[i].Words);
            }

        }
        public override void ExportCurveToXML(XmlDocument xmlDoc, XmlElement audElement, string elementName)
        {
            XmlElement ap;
            XmlElement element;
          
            foreach (AudioPoint audPoint in Curve)
            {
                // Exports only points with a level and a non-Init status; MaskingLevel appears
                // only for masked points.
                if (audPoint.Intensity1 != -32767 && 
                    audPoint.Status != AudioPointStatus.Init)
                {
                    ap = xmlDoc.CreateElement(elementName);
                    element = xmlDoc.CreateElement("StimulusLevel");
                    element.InnerText = audPoint.dBLevel.ToString();   
                    ap.AppendChild(element);
                    if (audPoint.MaskingEnabled)
                    {
                        element = xmlDoc.CreateElement("MaskingLevel");
                        element.InnerText = audPoint.MaskingLevel.ToString();
                        ap.AppendChild(element);
                    }                    
                    element = xmlDoc.CreateElement("ScorePercent");
                    element.InnerText = audPoint.Score.ToString();
                    ap.AppendChild(element);
                    element = xmlDoc.CreateElement("NumberOfWords");
                    element.InnerText = audPoint.Words.ToString();
                    ap.AppendChild(element);
                    audElement.AppendChild(ap);
                }
            }
        }

        

        public override void ParseCurveFromXML(XmlNodeList audiopointList, AbstractAudiogram aud)
        {
            // The target curve is emptied first, so the imported points replace everything and are
            // neither sorted nor limited to twelve.
            aud.Curve.Clear();
            foreach (XmlNode node in audiopointList)
            {
                if (node.ChildNodes.Count > 0)
                {
                    AudioPoint ap = new AudioPoint(aud);
                    for (int i = 0; i < node.ChildNodes.Count; i++)
                    {
                        XmlNode childNode = node.ChildNodes[i];
                        switch (childNode.Name)
                        {
                            case "StimulusLevel":
                                ap.SetdBLevel = Convert.ToInt16(childNode.InnerText);
                                break;
                            case "MaskingLevel":
                                // The masking value is stored directly in Intensity2 rather than
                                // through MaskingLevel as in the other audiograms.
                                ap.Intensity2 = Convert.ToInt16(childNode.InnerText);
                                break;
                            case "ScorePercent":
                                 // The percentage is multiplied by 100 before it is stored, so
                                 // "75" becomes 7500.
                                 ap.Score = (short)(Convert.ToInt16(childNode.InnerText)*100);
                                break;
                            case "NumberOfWords":
                                ap.Words=Convert.ToInt16(childNode.InnerText);
                                break;
                            default:
                                break;
                        }                       
                    }
                    // Imported points are marked Heard only when the target is a SpeechAudiogram.
                    if (aud is SpeechAudiogram)
                        ap.Status = AudioPointStatus.Heard;
                    aud.Curve.Add(ap);
                }
            }

            // This runs with this instance's MeasCond, not the target audiogram's, after all
            // points are in place.
            HandleCurveTypeMap(MeasCond);

        }

        
    }
}
