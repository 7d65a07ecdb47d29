using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;

namespace ATlib
{
    /// <summary>
    /// The program's display fonts (Oswald, regular and bold, in the point sizes the screens use).
    /// Oswald is taken from Fonts\Oswald-Regular.ttf and Fonts\Oswald-Bold.ttf beside the program
    /// when they are there, else from the installed fonts; without it the screens use a narrow
    /// sans-serif (Arial Narrow), else the generic sans-serif font.
    /// </summary>
    public class SpecialFont
    {
        private static readonly SpecialFont _instance = new SpecialFont();

        private readonly PrivateFontCollection _fonts = new PrivateFontCollection();
        private readonly FontFamily _regular;
        private readonly FontFamily _bold;
        private readonly Dictionary<string, Font> _cache = new Dictionary<string, Font>();

        private SpecialFont()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fonts");
            _regular = Family(folder, "Oswald-Regular.ttf");
            _bold = Family(folder, "Oswald-Bold.ttf") ?? _regular;
        }

        public static SpecialFont GetInstance
        {
            get { return _instance; }
        }

        private FontFamily Family(string folder, string file)
        {
            string path = Path.Combine(folder, file);
            try
            {
                if (File.Exists(path))
                {
                    _fonts.AddFontFile(path);
                    return _fonts.Families[_fonts.Families.Length - 1];
                }
                // A missing family comes back as the default font (Mono), too wide for the
                // value boxes sized for Oswald ("100" shows "10"): a narrow sans-serif stands in.
                FontFamily installed = new FontFamily("Oswald");
                return installed.Name == "Oswald" ? installed : new FontFamily("Arial Narrow");
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private Font Get(bool bold, float size)
        {
            string key = (bold ? "B" : "R") + size;
            Font font;
            if (!_cache.TryGetValue(key, out font))
            {
                FontFamily family = (bold ? _bold : _regular) ?? FontFamily.GenericSansSerif;
                FontStyle style = bold && family.IsStyleAvailable(FontStyle.Bold) ? FontStyle.Bold : FontStyle.Regular;
                font = new Font(family, size, style);
                _cache[key] = font;
            }
            return font;
        }

        public Font Font_Oswald_regular_7 { get { return Get(false, 7); } }
        public Font Font_Oswald_regular_9 { get { return Get(false, 9); } }
        public Font Font_Oswald_regular_10 { get { return Get(false, 10); } }
        public Font Font_Oswald_regular_11 { get { return Get(false, 11); } }
        public Font Font_Oswald_regular_12 { get { return Get(false, 12); } }
        public Font Font_Oswald_regular_14 { get { return Get(false, 14); } }
        public Font Font_Oswald_Bold_9 { get { return Get(true, 9); } }
        public Font Font_Oswald_Bold_10 { get { return Get(true, 10); } }
        public Font Font_Oswald_Bold_12 { get { return Get(true, 12); } }
        public Font Font_Oswald_Bold_14 { get { return Get(true, 14); } }
        public Font Font_Oswald_Bold_16 { get { return Get(true, 16); } }
        public Font Font_Oswald_Bold_20 { get { return Get(true, 20); } }
        public Font Font_Oswald_Bold_28 { get { return Get(true, 28); } }
    }
}
