/*
 * Describes one entry of an audio session table: the signal output and curve type it belongs to,
 * the brush to draw it with, its header text and an optional symbol number. Constructors accept
 * either a System.Drawing brush or a WPF SolidColorBrush. A WPF brush is converted to a
 * System.Drawing SolidBrush, so one brush field serves both kinds of caller, and BrushWPF converts
 * back on demand.
 */
using System.Drawing;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Presentation.UserControls
{
    public class AudioSessionTableItem
    {
        private SignalOutput    _signalOutput   = SignalOutput.NoSignalOutput;
        private CurveType       _curveType      = CurveType.NoCurve;
        private Brush           _brush          = Brushes.Black;
        private string          _headerText     = "";
        /// <summary>
        /// -1 means no symbol. DrawSymbol tests for this value, and the constructors without a
        /// symbolID argument leave it in place.
        /// </summary>
        private int             _symbolID       = -1;

        public AudioSessionTableItem(SignalOutput signalOutput, CurveType curveType, Brush brush, string headerText, int symbolID)
        {
            _signalOutput  = signalOutput;
            _curveType     = curveType;
            _brush         = brush;
            _headerText    = headerText;
            _symbolID      = symbolID;
        }
        /// <summary>
        /// Only R, G and B are copied, so the stored brush is always fully opaque whatever alpha
        /// the WPF color had. For example, a WPF color with alpha 128 is stored with alpha 255.
        /// </summary>
        public AudioSessionTableItem(SignalOutput signalOutput, CurveType curveType,  System.Windows.Media.SolidColorBrush brush, string headerText, int symbolID)
        {
            _signalOutput = signalOutput;
            _curveType = curveType;

            System.Windows.Media.Color mediaColor = brush.Color;
            System.Drawing.Color  drawingColor = System.Drawing.Color.FromArgb(
                mediaColor.R,
                mediaColor.G,
                mediaColor.B
            );
            _brush = new SolidBrush(drawingColor);
            _headerText = headerText;
            _symbolID = symbolID;
        }
        /// <summary>
        /// Leaves _symbolID at its initial -1, so DrawSymbol is false for items built this way.
        /// </summary>
        public AudioSessionTableItem(SignalOutput signalOutput, CurveType curveType,  Brush brush, string headerText)
        {
            _signalOutput  = signalOutput;
            _curveType     = curveType;
            _brush         = brush;
            _headerText    = headerText;
        }
        public AudioSessionTableItem(SignalOutput signalOutput, CurveType curveType,  System.Windows.Media.SolidColorBrush brush, string headerText)
        {
            _signalOutput = signalOutput;
            _curveType = curveType;

            System.Windows.Media.Color mediaColor = brush.Color;
            System.Drawing.Color drawingColor = System.Drawing.Color.FromArgb(
                mediaColor.R,
                mediaColor.G,
                mediaColor.B
            );
            _brush = new SolidBrush(drawingColor);
            _headerText = headerText;
        }

        public SignalOutput SignalOutput
        {
            get { return _signalOutput; }
            set { _signalOutput = value; }
        }

        public CurveType CurveType
        {
            get { return _curveType; }
            set { _curveType = value; }
        }
        /// <summary>
        /// There is no setter, so the brush is fixed once the constructor has run.
        /// </summary>
        public Brush Brush
        {
            get { return _brush; }
        }
        /// <summary>
        /// Builds a new WPF brush on every read from the stored color, alpha included. The cast
        /// requires the stored brush to be a System.Drawing.SolidBrush; any other brush type given
        /// to a constructor makes this getter throw InvalidCastException.
        /// </summary>
        public System.Windows.Media.Brush BrushWPF
        {
            get 
            {
                System.Drawing.Color drawingColor = ((System.Drawing.SolidBrush)_brush).Color;
                System.Windows.Media.Color wpfColor = System.Windows.Media.Color.FromArgb(
                    drawingColor.A, // Alpha
                    drawingColor.R, // Red
                    drawingColor.G, // Green
                    drawingColor.B  // Blue
                );
                System.Windows.Media.SolidColorBrush wpfBrush = new System.Windows.Media.SolidColorBrush(wpfColor);
                return wpfBrush;
            }
        }

        public string HeaderText
        {
            get { return _headerText; }
            set { _headerText = value;; }
        }

        public int SymbolID
        {
            get { return _symbolID; }
            set { _symbolID = value; }
        }

        /// <summary>
        /// True whenever SymbolID holds anything other than -1, including other negative numbers.
        /// </summary>
        public bool DrawSymbol
        {
            get
            {
                return _symbolID != -1;
            }
        }
    }
}
