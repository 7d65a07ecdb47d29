using System.Collections.Generic;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// A norm curve of the speech audiogram: its points (dB, score in %) in the order added, and
    /// the letter written at its end.
    /// </summary>
    public class SpeechNormalGraph
    {
        public struct GraphPoint
        {
            public float dB_val;
            public int Score_Val;
        }

        private readonly List<GraphPoint> _points = new List<GraphPoint>();

        public string GraphLetter { get; set; } = "";

        public void AddGraphPoint(float dB, int score)
        {
            GraphPoint point;
            point.dB_val = dB;
            point.Score_Val = score;
            _points.Add(point);
        }

        public GraphPoint[] GraphPointArray
        {
            get { return _points.ToArray(); }
        }
    }
}
