/*
 * Writes an AudioSession200 with fields set across its audiogram, SISI, speech and notes sections
 * into a memory blob, then reads it back through the BlobReader constructor. Each written value is
 * compared after the read. The session that was read is then encoded again to check that it
 * produces a blob of the same length.
 */
using System.IO;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Noah;
using Xunit;

namespace AudioConsole.Tests
{
    public class NoahFormatTests
    {
        [Fact]
        public void AudioSession200RoundTrips()
        {
            AudioSession200 written = new AudioSession200();
            // The sections are preallocated arrays, so tests assign values at fixed indexes
            // without adding entries.
            written.AudiogramTests[0].MeasCond.SignalOutput1 = 3;
            written.AudiogramTests[0].MeasCond.TransDescr = "DD45";
            written.AudiogramTests[0].Curve[4].Freq1 = 1000;
            written.AudiogramTests[0].Curve[4].Intensity1 = 350;
            written.SISITests[1].Curve[0].NOFHits = 7;
            written.SpeechDLAudiogram[2].Curve[0].Intensity1 = 500;
            written.SpeechSRTAudiogram[2].Curve[0].Intensity1 = 300;
            written.SpeechMCLAudiogram[0].Curve[0].Intensity1 = 600;
            written.ToneMeasurementNotes.SerialNo = "SN-1";

            byte[] data;
            using (MemoryStream ms = new MemoryStream())
            {
                using (BlobWriter bw = new BlobWriter(ms))
                    written.EncodeData(bw);
                // The bytes are taken only after the writer's using block has closed it.
                data = ms.ToArray();
            }
            AudioSession200 read;
            using (BlobReader br = new BlobReader(new MemoryStream(data)))
                read = new AudioSession200(br);

            Assert.Equal(3, read.AudiogramTests[0].MeasCond.SignalOutput1);
            Assert.Equal("DD45", read.AudiogramTests[0].MeasCond.TransDescr);
            Assert.Equal(1000, read.AudiogramTests[0].Curve[4].Freq1);
            Assert.Equal(350, read.AudiogramTests[0].Curve[4].Intensity1);
            Assert.Equal(7, read.SISITests[1].Curve[0].NOFHits);
            Assert.Equal(500, read.SpeechDLAudiogram[2].Curve[0].Intensity1);
            Assert.Equal(300, read.SpeechSRTAudiogram[2].Curve[0].Intensity1);
            Assert.Equal(600, read.SpeechMCLAudiogram[0].Curve[0].Intensity1);
            Assert.Equal("SN-1", read.ToneMeasurementNotes.SerialNo);

            // A session read from a blob is written again, at the same size.
            using (MemoryStream ms = new MemoryStream())
            {
                using (BlobWriter bw = new BlobWriter(ms))
                    read.EncodeData(bw);
                // Only the length is compared, not the bytes themselves, so this shows the second
                // encoding has the same size.
                Assert.Equal(data.Length, ms.ToArray().Length);
            }
        }
    }
}
