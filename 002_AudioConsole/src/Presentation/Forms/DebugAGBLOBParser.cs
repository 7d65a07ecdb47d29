using System;
using System.Windows.Forms;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Debug window of the audiogram blob parser (AudiogramBlobParser with debug on, e.g. the
    /// Noah blob debug switch file): lists each audiogram record as the parser reads it.
    /// </summary>
    public class DebugAGBLOBParser : Form
    {
        private TextBox txtDebug;

        public DebugAGBLOBParser()
        {
            txtDebug = new TextBox();
            txtDebug.Dock = DockStyle.Fill;
            txtDebug.Multiline = true;
            txtDebug.ReadOnly = true;
            txtDebug.ScrollBars = ScrollBars.Both;
            txtDebug.WordWrap = false;
            txtDebug.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            Controls.Add(txtDebug);
            ClientSize = new System.Drawing.Size(640, 480);
            Name = "DebugAGBLOBParser";
            Text = "Audiogram BLOB parser";
        }

        public void AddToDebugText(string text)
        {
            txtDebug.AppendText(text + Environment.NewLine);
        }
    }
}
