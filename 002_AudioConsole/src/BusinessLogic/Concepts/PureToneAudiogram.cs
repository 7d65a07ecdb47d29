/*
 * Models a tone audiogram whose curve has one fixed slot for each frequency in
 * AbstractAudiogram._freqs; the constructor creates those slots with both frequencies set. Reading
 * a blob puts each enabled five-short record into the slot for its stimulus frequency, then calls
 * HandleCurveTypeMap with the measurement conditions. Writing emits only enabled, non-Init points,
 * followed by default records up to the capacity. SignalOutputMatch and EarIndex classify
 * MeasCond.SignalOutput1 by transducer family and by side.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// The pure tone audiogram.
    /// </summary>
    public class PureToneAudiogram : AbstractAudiogram
    {
        public PureToneAudiogram(short curveCapacity,string description)
            : base(curveCapacity, description)
        {
            
            // Seeding a point for every frequency lets ParseAudioPointCurve replace slots by index
            // instead of appending.
            foreach (short freq in AbstractAudiogram._freqs)
            {
                var ap = new AudioPoint(this);
                ap.Freq1 = freq;
                ap.Freq2 = freq;
                ap.Type = AudioPointType.TonePoint;
                this.Curve.Add(ap);
            }
        }

        public bool SignalOutputMatch(SignalOutput otherOutput)
        {
            bool match = false;
            // True only when both outputs are in the same family (air, bone, free field or insert
            // phone), whatever the side. AirConductorLeft against AirConductorBinaural gives true,
            // and against BoneConductorLeft gives false. Any other value of SignalOutput1 gives
            // false.
            switch (MeasCond.SignalOutput1)
            {
                case SignalOutput.AirConductorLeft:
                case SignalOutput.AirConductorRight:
                case SignalOutput.AirConductorBinaural:
                    match = (otherOutput == SignalOutput.AirConductorLeft ||
                            otherOutput == SignalOutput.AirConductorRight ||
                            otherOutput == SignalOutput.AirConductorBinaural);
                    break;
                case SignalOutput.BoneConductorLeft:
                case SignalOutput.BoneConductorRight:
                case SignalOutput.BoneConductorBinaural:
                    match = (otherOutput == SignalOutput.BoneConductorLeft ||
                            otherOutput == SignalOutput.BoneConductorRight ||
                            otherOutput == SignalOutput.BoneConductorBinaural);
                    break;
                case SignalOutput.FreeFieldLeft:
                case SignalOutput.FreeFieldRight:
                case SignalOutput.FreeFieldBinaural:
                    match = (otherOutput == SignalOutput.FreeFieldLeft ||
                            otherOutput == SignalOutput.FreeFieldRight ||
                            otherOutput == SignalOutput.FreeFieldBinaural);
                    break;
                case SignalOutput.InsertPhoneLeft:
                case SignalOutput.InsertPhoneRight:
                case SignalOutput.InsertPhoneBinaural:
                    match = (otherOutput == SignalOutput.InsertPhoneLeft ||
                            otherOutput == SignalOutput.InsertPhoneRight ||
                            otherOutput == SignalOutput.InsertPhoneBinaural);
                    break;
            }
            return match;
        }

        public int EarIndex
        {
            get
            {
                // 0 for a left output, 1 for right, 2 for binaural, and -32767 when SignalOutput1
                // is none of the twelve listed values.
                int earIndex = -32767;
                switch (MeasCond.SignalOutput1)
                {
                    case SignalOutput.AirConductorLeft:
                    case SignalOutput.BoneConductorLeft:
                    case SignalOutput.FreeFieldLeft:
                    case SignalOutput.InsertPhoneLeft:
                        earIndex = 0;
                        break;
                    case SignalOutput.AirConductorRight:
                    case SignalOutput.BoneConductorRight:
                    case SignalOutput.FreeFieldRight:
                    case SignalOutput.InsertPhoneRight:
                        earIndex = 1;
                        break;
                    case SignalOutput.AirConductorBinaural:
                    case SignalOutput.BoneConductorBinaural:
                    case SignalOutput.FreeFieldBinaural:
                    case SignalOutput.InsertPhoneBinaural:
                        earIndex = 2;
                        break; 
                }
                return earIndex;
            }
        }
        public override bool HasData
        {
            get
            {
                // A point counts if it is enabled and past Init, or if masking is on whatever its
                // status; the value given to the setter is never read here.
                bool isEnabled = false;
                foreach (AudioPoint ap in this.Curve)
                    if ((ap.Enabled == true && ap.Status != AudioPointStatus.Init) || ap.MaskingEnabled)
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
                // Masking is inferred from the stored masking intensity, where -32767 means off.
                if(ap.Intensity2 != -32767)
                    ap.MaskingEnabled = true;
                ap.Status = (AudioPointStatus)br.ReadInt16();
                if (ap.Enabled)
                {
                    // Records whose frequency is not in the slot table (index -1) are dropped, and
                    // a frequency that appears twice keeps the later record.
                    int indexAP = GetFreqIndex(ap.Freq1);
                    if(indexAP!=-1) //not -1
                        Curve[indexAP] = ap;

                }
            }

            HandleCurveTypeMap(MeasCond);

        }

        public override void EncodeAudioPointCurve(BlobWriter bw)
        {
            var pointsOK= new List<AudioPoint>();
            int writeCount = 0;
            foreach (AudioPoint ap1 in Curve)
            {
                AudioPoint ap = ap1;
                // Only enabled points with a status other than Init are written, in curve order;
                // their slot positions are not stored, because ParseAudioPointCurve places them
                // again by frequency.
                if ((ap.Enabled == true) && ap.Status != AudioPointStatus.Init)
                {
                    pointsOK.Add(ap);
                    bw.Write(ap.Freq1);
                    if (ap.Status == AudioPointStatus.Init)
                        bw.Write((short)-32767);
                    else
                        bw.Write(ap.Intensity1);
                    bw.Write(ap.Freq2);
                    // Unmasked points get -32767 in the masking slot, which ParseAudioPointCurve
                    // reads back as masking off.
                    if (ap.MaskingEnabled)
                        bw.Write(ap.Intensity2);
                    else
                        bw.Write((short)-32767);
                    bw.Write((short)ap.Status);
                    writeCount++;
                }
            }

            // Pads up to the capacity with default records: with capacity 20 and 7 points written,
            // 13 follow, giving 100 shorts. If more than Capacity points qualify, all of them are
            // written and no padding follows.
            for (int i = 0; i < Curve.Capacity - writeCount; i++)
            {
                AudioPoint ap = new AudioPoint();
                bw.Write(ap.Freq1);
                bw.Write(ap.Intensity1);
                bw.Write(ap.Freq2);
                bw.Write(ap.Intensity2);
                bw.Write((short)ap.Status);
            }
        }
    }
}
