/*
 * Stores an audiogram whose blob form is a fixed number of five-short records, one per curve slot,
 * and which registers itself under the name "ABLBAudiogram" with the base class. Parsing keeps
 * only the points whose Enabled is true. Encoding always writes exactly as many records as the
 * curve's capacity.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public class ABLBAudiogram : AbstractAudiogram
    {
        public ABLBAudiogram(short curveCapacity)
            : base(curveCapacity, "ABLBAudiogram")
        {
        }

        /// <summary>
        /// Reads Curve.Capacity records of five shorts. Status, written by the encoder as the fifth
        /// short, is read and skipped.
        /// </summary>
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
                br.ReadInt16();
                if(ap.Intensity2 != -32767)
                    ap.MaskingEnabled = true;
                if (ap.Enabled)
                    Curve.Add(ap);
            }
        }

        /// <summary>
        /// Pads Curve in place with parameterless AudioPoint objects until indexing up to Capacity
        /// is valid, so after the call Count is at least Capacity and the added points stay in the
        /// curve.
        /// </summary>
        public override void EncodeAudioPointCurve(BlobWriter bw)
        {
            for (int i = 0; i < Curve.Capacity; i++)
            {
                if (i > Curve.Count - 1)
                    Curve.Add(new AudioPoint());
                bw.Write(Curve[i].Freq1);
                bw.Write(Curve[i].Intensity1);
                bw.Write(Curve[i].Freq2);
                bw.Write(Curve[i].Intensity2);
                bw.Write((short)Curve[i].Status);
            }
        }
    }
    
}
