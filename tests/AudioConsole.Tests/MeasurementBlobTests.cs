/*
 * Checks that audiograms survive being encoded to a byte blob and parsed back. The Encode and
 * Parse helpers wrap a MemoryStream in a BlobWriter or BlobReader and hand it to the audiogram's
 * own Encode or Parse. Each test fills one audiogram, encodes it, parses the bytes into a second
 * audiogram built with the same constructor arguments, and then compares points and measurement
 * conditions.
 */
using System.IO;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Common;
using Xunit;

namespace AudioConsole.Tests
{
    public class MeasurementBlobTests
    {
        private static byte[] Encode(AbstractAudiogram audiogram)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The bytes are taken only after the writer's using block has disposed it;
                // MemoryStream.ToArray still works even if that disposal closed the stream.
                using (BlobWriter bw = new BlobWriter(ms))
                    audiogram.Encode(bw);
                return ms.ToArray();
            }
        }

        private static void Parse(AbstractAudiogram audiogram, byte[] data)
        {
            using (BlobReader br = new BlobReader(new MemoryStream(data)))
                audiogram.Parse(br);
        }

        [Fact]
        public void PureToneAudiogramRoundTripsThroughItsStoredForm()
        {
            PureToneAudiogram written = new PureToneAudiogram(24, "PureToneAudiogram");
            written.MeasCond.SignalOutput1 = SignalOutput.AirConductorLeft;
            written.MeasCond.TransType1 = TransType.TDH39;
            written.MeasCond.TransDescr = "TDH39";
            // The constructor arguments give level 45, masking on and masking level 60, which are
            // the values asserted after parsing.
            AudioPoint point = new AudioPoint(written, 45, true, 60, 0, 0);
            point.Freq1 = 1000;
            point.Freq2 = 1000;
            point.Status = AudioPointStatus.Heard;
            // Only the 1000 Hz slot gets a point, so every other frequency should come back unset.
            written.InsertAudioPoint(point, written.GetFreqIndex(1000));

            byte[] data = Encode(written);
            // The target is built exactly like the source, so parsing fills a matching object
            // rather than a differently shaped one.
            PureToneAudiogram read = new PureToneAudiogram(24, "PureToneAudiogram");
            Parse(read, data);

            AudioPoint back = read.Curve[read.GetFreqIndex(1000)];
            Assert.Equal(45, back.dBLevel);
            Assert.True(back.MaskingEnabled);
            Assert.Equal(60, back.MaskingLevel);
            Assert.Equal(AudioPointStatus.Heard, back.Status);
            // The 2000 Hz slot was never filled, so it must still be disabled after parsing.
            Assert.False(read.Curve[read.GetFreqIndex(2000)].Enabled);
            Assert.Equal(SignalOutput.AirConductorLeft, read.MeasCond.SignalOutput1);
            Assert.Equal(TransType.TDH39, read.MeasCond.TransType1);
            Assert.Equal("TDH39", read.MeasCond.TransDescr);
        }

        [Fact]
        public void SpeechAudiogramRoundTripsThroughItsStoredForm()
        {
            SpeechAudiogram written = new SpeechAudiogram(24, "WR1SpeechAudiogram");
            written.MeasCond.CurveType = CurveType.WR1_UnAided;
            written.MeasCond.SignalOutput1 = SignalOutput.AirConductorRight;
            // The arguments give level 50, score 80 and words 25, which are the values asserted
            // for the second curve entry.
            written.AddAudioPoint(new AudioPoint(written, 50, false, 0, 80, 25) { Status = AudioPointStatus.Heard });
            written.AddAudioPoint(new AudioPoint(written, 30, false, 0, 40, 25) { Status = AudioPointStatus.Heard });

            byte[] data = Encode(written);
            SpeechAudiogram read = new SpeechAudiogram(24, "WR1SpeechAudiogram");
            Parse(read, data);

            Assert.Equal(2, read.GetNumberofEnabledSpeechPoints());
            Assert.Equal(SignalOutput.AirConductorRight, read.MeasCond.SignalOutput1);
            // The 30 dB point was added second but is expected at index 0, so the test requires
            // the parsed curve ordered by ascending level.
            Assert.Equal(30, read.Curve[0].dBLevel);
            Assert.Equal(40, read.Curve[0].Score);
            Assert.Equal(50, read.Curve[1].dBLevel);
            Assert.Equal(80, read.Curve[1].Score);
            Assert.Equal(25, read.Curve[1].Words);
        }
    }
}
