// Base types of the DevExpress.ZenmeRix.Controls library that 009 and 015 derive from and call:
// appearance settings and the small helper types of the Utils namespace.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.ZenmeRix.Controls.Utils.Drawing;

namespace DevExpress.ZenmeRix.Controls.Utils {
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum Locations { Default, Top, Bottom, Left, Right }

	public class DXDescriptionAttribute : DescriptionAttribute {
		public DXDescriptionAttribute(string description) : base(description) { }
	}

	public class ImageCollection { }

	public class TextOptions {
		HorzAlignment hAlignment;
		public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; } }
		public StringFormat GetStringFormat() {
			StringFormat sf = new StringFormat();
			sf.LineAlignment = StringAlignment.Center;
			sf.Trimming = StringTrimming.EllipsisCharacter;
			sf.FormatFlags |= StringFormatFlags.NoWrap;
			switch(HAlignment) {
				case HorzAlignment.Center: sf.Alignment = StringAlignment.Center; break;
				case HorzAlignment.Far: sf.Alignment = StringAlignment.Far; break;
				default: sf.Alignment = StringAlignment.Near; break;
			}
			return sf;
		}
	}

	public class AppearanceDefault {
		Color foreColor, backColor;
		public AppearanceDefault(Color foreColor, Color backColor) {
			this.foreColor = foreColor;
			this.backColor = backColor;
		}
		public Color ForeColor { get { return foreColor; } }
		public Color BackColor { get { return backColor; } }
	}

	public class AppearanceObject : ICloneable, IDisposable {
		Color foreColor = Color.Empty, backColor = Color.Empty;
		Font font;
		TextOptions textOptions = new TextOptions();
		public Color ForeColor { get { return foreColor; } set { foreColor = value; } }
		public Color BackColor { get { return backColor; } set { backColor = value; } }
		public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; } }
		internal bool IsFontSet { get { return font != null; } }
		public TextOptions TextOptions { get { return textOptions; } }
		public Brush GetForeBrush(GraphicsCache cache) { return cache.GetSolidBrush(ForeColor); }
		public SizeF CalcTextSize(GraphicsCache cache, string text, int width) {
			using(StringFormat sf = TextOptions.GetStringFormat())
				return cache.Graphics.MeasureString(text, Font, width <= 0 ? int.MaxValue : width, sf);
		}
		public Size CalcDefaultTextSize(Graphics g) {
			return Size.Ceiling(g.MeasureString("Wg", Font));
		}
		public void Reset() {
			foreColor = backColor = Color.Empty;
			font = null;
			textOptions.HAlignment = HorzAlignment.Default;
		}
		public bool ShouldSerialize() {
			return !foreColor.IsEmpty || !backColor.IsEmpty || font != null || textOptions.HAlignment != HorzAlignment.Default;
		}
		public object Clone() {
			AppearanceObject res = new AppearanceObject();
			res.foreColor = foreColor;
			res.backColor = backColor;
			res.font = font;
			res.textOptions.HAlignment = textOptions.HAlignment;
			return res;
		}
		public void Dispose() { }
	}

	public static class AppearanceHelper {
		// Each setting is taken from the first source that has it, else from the default.
		public static void Combine(AppearanceObject dest, AppearanceObject[] sources, AppearanceDefault defaultAppearance) {
			Color fore = Color.Empty, back = Color.Empty;
			Font font = null;
			HorzAlignment ha = HorzAlignment.Default;
			foreach(AppearanceObject src in sources) {
				if(src == null) continue;
				if(fore.IsEmpty) fore = src.ForeColor;
				if(back.IsEmpty) back = src.BackColor;
				if(font == null && src.IsFontSet) font = src.Font;
				if(ha == HorzAlignment.Default) ha = src.TextOptions.HAlignment;
			}
			if(defaultAppearance != null) {
				if(fore.IsEmpty) fore = defaultAppearance.ForeColor;
				if(back.IsEmpty) back = defaultAppearance.BackColor;
			}
			dest.ForeColor = fore;
			dest.BackColor = back;
			dest.Font = font;
			dest.TextOptions.HAlignment = ha;
		}
	}
}
