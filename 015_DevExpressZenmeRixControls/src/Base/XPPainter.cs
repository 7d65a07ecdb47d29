// Base types of the DevExpress.ZenmeRix.Controls library that 015 derives from and calls: the
// Windows XP theme painters. No uxtheme here: themes draw nothing of their own.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using DevExpress.ZenmeRix.Controls.Utils;
using DevExpress.ZenmeRix.Controls.Utils.Drawing;
using DevExpress.ZenmeRix.Controls.Utils.WXPaint;

namespace DevExpress.ZenmeRix.Controls.Utils.WXPaint {
	/// <summary>
	/// Mutable bundle of theme class name, part number and state number. XPObjectPainter rewrites
	/// StateId before every draw, so one instance serves all draws of a painter.
	/// </summary>
	public class WXPPainterArgs {
		string themeName;
		int partId, stateId;
		public WXPPainterArgs(string themeName, int partId, int stateId) {
			this.themeName = themeName;
			this.partId = partId;
			this.stateId = stateId;
		}
		public string ThemeName { get { return themeName; } set { themeName = value; } }
		public int PartId { get { return partId; } set { partId = value; } }
		public int StateId { get { return stateId; } set { stateId = value; } }
	}

	// Without a theme engine: nothing is drawn and the colours are the plain system ones.
	public class WXPPainter {
		/// <summary>
		/// Created once and never replaced, because Default has no setter.
		/// XPObjectPainter.DrawObject always draws through this instance.
		/// </summary>
		static WXPPainter defaultPainter = new WXPPainter();
		public static WXPPainter Default { get { return defaultPainter; } }
		/// <summary>
		/// Ignores both arguments, so every property, TMT_TEXTCOLOR (3803) included, gives
		/// SystemColors.ControlText.
		/// </summary>
		public virtual Color GetThemeColor(WXPPainterArgs args, int propId) {
			return SystemColors.ControlText;
		}
		public virtual void DrawTheme(WXPPainterArgs args, Graphics g, Rectangle bounds) { }
	}

	/// <summary>
	/// The part and state numbers follow the Windows visual-styles constants of the same names.
	/// WXPPainterArgs holds them as int, so a member is cast when it is stored there.
	/// </summary>
	public enum XPButtonParts { BP_PUSHBUTTON = 1, BP_RADIOBUTTON = 2, BP_CHECKBOX = 3, BP_GROUPBOX = 4, BP_USERBUTTON = 5 }
	public enum XPTabParts { TABP_TABITEM = 1, TABP_TABITEMLEFTEDGE = 2, TABP_TABITEMRIGHTEDGE = 3, TABP_TABITEMBOTHEDGE = 4, TABP_TOPTABITEM = 5, TABP_PANE = 9, TABP_BODY = 10 }
	public enum XPTabStates { TIS_NORMAL = 1, TIS_HOT = 2, TIS_SELECTED = 3, TIS_DISABLED = 4, TIS_FOCUSED = 5 }
	public enum XPStatusParts { SP_PANE = 1, SP_GRIPPERPANE = 2, SP_GRIPPER = 3 }
	public enum XPProgressParts { PP_BAR = 1, PP_BARVERT = 2, PP_CHUNK = 3, PP_CHUNKVERT = 4 }
	public enum XPComboBoxParts { CP_DROPDOWNBUTTON = 1 }
	public enum XPWindowParts { WP_CLOSEBUTTON = 18, WP_SMALLCLOSEBUTTON = 19 }
	public enum XPSpinnerParts { SPNP_UP = 1, SPNP_DOWN = 2, SPNP_UPHORZ = 3, SPNP_DOWNHORZ = 4 }
	public enum XPTreeViewParts { TVP_TREEITEM = 1, TVP_GLYPH = 2, TVP_BRANCH = 3 }
	public enum XPTreeViewGlyphStates { GLPS_CLOSED = 1, GLPS_OPENED = 2 }
	public enum STAP { TMT_TEXTCOLOR = 3803 }
}

namespace DevExpress.ZenmeRix.Controls.Utils.Drawing {
	/// <summary>
	/// DrawArgs must be assigned before the first DrawObject, because UpdateDrawArgs writes to it
	/// and a null DrawArgs throws NullReferenceException.
	/// </summary>
	public class XPObjectPainter : ObjectPainter {
		WXPPainterArgs drawArgs;
		public WXPPainterArgs DrawArgs { get { return drawArgs; } set { drawArgs = value; } }
		/// <summary>
		/// Only StateId changes per draw. ThemeName and PartId stay as the subclass set them.
		/// </summary>
		protected virtual void UpdateDrawArgs(ObjectInfoArgs e) {
			DrawArgs.StateId = CalcThemeStateId(e);
		}
		/// <summary>
		/// A subclass overrides this to map object states onto the numbering of its own part.
		/// </summary>
		protected virtual int CalcThemeStateId(ObjectInfoArgs e) { return CalcButtonStateId(e); }
		/// <summary>
		/// With false, a Selected button that is not hot, pressed or disabled draws as normal (1).
		/// </summary>
		protected virtual bool AllowDefaultedStateId(ObjectInfoArgs e) { return false; }
		// Push button states: 1 normal, 2 hot, 3 pressed, 4 disabled, 5 defaulted.
		protected int CalcButtonStateId(ObjectInfoArgs e) {
			// The checks run in order, so the first matching flag wins. Disabled|Hot gives 4,
			// Pressed|Hot gives 3, and Selected|Hot gives 2.
			if((e.State & ObjectState.Disabled) != 0) return 4;
			if((e.State & ObjectState.Pressed) != 0) return 3;
			if((e.State & ObjectState.Hot) != 0) return 2;
			if((e.State & ObjectState.Selected) != 0 && AllowDefaultedStateId(e)) return 5;
			return 1;
		}
		/// <summary>
		/// The state is refreshed before DrawTheme so that the shared DrawArgs describes this
		/// object and not the previous one drawn.
		/// </summary>
		public override void DrawObject(ObjectInfoArgs e) {
			UpdateDrawArgs(e);
			WXPPainter.Default.DrawTheme(DrawArgs, e.Graphics, e.Bounds);
		}
	}

	public class XPHeaderPainter : XPObjectPainter {
		public XPHeaderPainter() {
			// The state 0 given here is replaced by CalcThemeStateId before every draw.
			DrawArgs = new WXPPainterArgs("header", 1, 0);
		}
	}

	// A header drawn by its button painter.
	public class HeaderObjectPainter : ObjectPainter {
		/// <summary>
		/// All three overrides below forward to this painter, so the header takes the button's
		/// client area, bounds and drawing. A null painter passed in only fails at the first call.
		/// </summary>
		ObjectPainter buttonPainter;
		public HeaderObjectPainter(ObjectPainter buttonPainter) { this.buttonPainter = buttonPainter; }
		public ObjectPainter ButtonPainter { get { return buttonPainter; } }
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) { return ButtonPainter.GetObjectClientRectangle(e); }
		public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) { return ButtonPainter.CalcBoundsByClientRectangle(e, client); }
		public override void DrawObject(ObjectInfoArgs e) { ButtonPainter.DrawObject(e); }
	}
}

namespace DevExpress.ZenmeRix.Controls.Utils.Drawing.Animation {
	public class XtraAnimator {
		static XtraAnimator current = new XtraAnimator();
		public static XtraAnimator Current { get { return current; } }
		// No animations run, so there is never a frame to draw in place of the object.
		public bool DrawFrame(GraphicsCache cache, object owner, ObjectInfoArgs info) { return false; }
	}
}

namespace DevExpress.ZenmeRix.Controls.Utils.Drawing.Helpers {
	/// <summary>
	/// SaveDC returns an index, or 0 on failure, and RestoreDC takes that index back. A clip area
	/// removed with ExcludeClipRect between the two calls is restored with the saved state.
	/// </summary>
	public static class NativeMethods {
		[DllImport("gdi32.dll")]
		public static extern int SaveDC(IntPtr hdc);
		[DllImport("gdi32.dll")]
		public static extern int ExcludeClipRect(IntPtr hdc, int left, int top, int right, int bottom);
		[DllImport("gdi32.dll")]
		public static extern bool RestoreDC(IntPtr hdc, int savedDC);
	}

	// One shared buffer bitmap: objects are drawn into it upright, then rotated.
	public static class BitmapRotate {
		/// <summary>
		/// These three fields are shared by all callers. Each CreateBufferBitmap disposes the
		/// previous set, so a BufferBitmap or BufferCache read earlier must not be used afterwards.
		/// </summary>
		static Bitmap bufferBitmap;
		static Graphics bufferGraphics;
		static GraphicsCache bufferCache;
		public static Bitmap BufferBitmap { get { return bufferBitmap; } }
		public static GraphicsCache BufferCache { get { return bufferCache; } }
		public static void CreateBufferBitmap(Size size, bool clear) {
			ReleaseBuffer();
			// Bitmap throws on a zero width or height, so a Size(0, 20) still gives a 1x20 buffer.
			bufferBitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
			bufferGraphics = Graphics.FromImage(bufferBitmap);
			bufferCache = new GraphicsCache(bufferGraphics);
			// Clearing to transparent keeps the pixels the object does not cover see-through when
			// the buffer is drawn onto the target.
			if(clear) bufferGraphics.Clear(Color.Transparent);
		}
		/// <summary>
		/// Needs CreateBufferBitmap first. bounds are buffer coordinates, and nothing is filled
		/// without an appearance that has a back colour.
		/// </summary>
		public static void PrepareBitmap(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) {
			if(appearance != null && !appearance.BackColor.IsEmpty)
				bufferGraphics.FillRectangle(bufferCache.GetSolidBrush(appearance.BackColor), bounds);
		}
		public static void RotateBitmap(RotateFlipType type) {
			// Flush pushes pending GDI+ drawing into the bitmap before its pixels are rotated.
			bufferGraphics.Flush();
			bufferBitmap.RotateFlip(type);
		}
		static void ReleaseBuffer() {
			// Disposal runs in the reverse order of creation: the cache wraps the Graphics, which
			// draws into the bitmap.
			if(bufferCache != null) bufferCache.Dispose();
			if(bufferGraphics != null) bufferGraphics.Dispose();
			if(bufferBitmap != null) bufferBitmap.Dispose();
			bufferCache = null; bufferGraphics = null; bufferBitmap = null;
		}
	}

	public class RotateObjectPaintHelper {
		public void DrawRotated(GraphicsCache cache, ObjectInfoArgs info, ObjectPainter painter, RotateFlipType rotate) {
			// Without rotation the object is drawn straight onto the target and no buffer is made.
			if(rotate == RotateFlipType.RotateNoneFlipNone) {
				ObjectPainter.DrawObject(cache, painter, info);
				return;
			}
			Rectangle r = info.Bounds;
			Size s = r.Size;
			// For example, bounds of 100x20 with Rotate90FlipNone give a 20x100 buffer. The object
			// is drawn upright into it, and rotating turns it back to 100x20 to fill r exactly.
			bool swap = rotate == RotateFlipType.Rotate90FlipNone || rotate == RotateFlipType.Rotate270FlipNone;
			if(swap) s = new Size(r.Height, r.Width);
			BitmapRotate.CreateBufferBitmap(s, true);
			// The caller's info is lent to the painter with buffer-relative bounds. The finally
			// block restores its bounds even if the painter throws.
			try {
				info.Bounds = new Rectangle(Point.Empty, s);
				ObjectPainter.DrawObject(BitmapRotate.BufferCache, painter, info);
			}
			finally {
				info.Bounds = r;
			}
			BitmapRotate.RotateBitmap(rotate);
			cache.Graphics.DrawImage(BitmapRotate.BufferBitmap, r);
		}
	}
}
