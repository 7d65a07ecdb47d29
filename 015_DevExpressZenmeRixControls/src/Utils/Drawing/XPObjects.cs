/*
 * Supplies skin-based and Windows-theme painters for group and card panels, check boxes, tab
 * pages, text and progress borders, size grips, buttons, headers and tree-view glyphs. Skin
 * painters look up named elements in the grid or common skin of a provider and fall back to a
 * generic group-panel element when the specific one is missing. Each XP painter sets a
 * WXPPainterArgs (theme class, part id, state id) in its constructor, then refines the part in
 * UpdateDrawArgs and the state in CalcThemeStateId on every draw. The Windows-XP wrapper painters
 * forward drawing to an XP painter they own, swapping the args' Bounds or Cache for the call and
 * restoring them in finally blocks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using DevExpress.ZenmeRix.Controls.Utils;
using DevExpress.ZenmeRix.Controls.Utils.Drawing.Helpers;
using DevExpress.ZenmeRix.Controls.XtraEditors.Controls;
using DevExpress.ZenmeRix.Controls.Utils.WXPaint;
using DevExpress.ZenmeRix.Controls.Skins;

namespace DevExpress.ZenmeRix.Controls.Utils.Drawing {
	/// <summary>
	/// Group painter that takes card captions and expand buttons from the grid skin rather than the
	/// common group skin.
	/// </summary>
	public class SkinCardObjectPainter : SkinGroupObjectPainter {
		public SkinCardObjectPainter(IPanelControlOwner owner, DevExpress.ZenmeRix.Controls.Skins.ISkinProvider provider) : base(owner, provider) { }
		/// <summary>
		/// Expanded cards get the close-button element and collapsed cards the open-button element.
		/// The image index follows the button state: Hot gives 1, Pressed gives 2, and any other
		/// state, Disabled included, keeps 0.
		/// </summary>
		protected override ObjectInfoArgs CreateButtonInfo(GroupObjectInfoArgs info) {
			SkinElementInfo res;
			if(info.Expanded) {
				res = new SkinElementInfo(GetGridSkin()[GridSkins.SkinCardCloseButton], info.ButtonBounds);
			}
			else {
				res = new SkinElementInfo(GetGridSkin()[GridSkins.SkinCardOpenButton], info.ButtonBounds);
			}
			res.Attributes = info.Attributes;
			int img = 0;
			if(info.ButtonState == ObjectState.Hot) img = 1;
			if(info.ButtonState == ObjectState.Pressed) img = 2;
			res.ImageIndex = img;
			res.Cache = info.Cache;
			res.Bounds = info.ButtonBounds;
			res.State = info.ButtonState;
			return res;
		}
		/// <summary>
		/// Default caption colors are read from the card caption element's color settings, not from
		/// the common group caption.
		/// </summary>
		public override AppearanceDefault DefaultAppearanceCaption {
			get {
				SkinElement elem = this.GetGridSkin()[GridSkins.SkinCardCaption];
				return new AppearanceDefault(elem.Color.GetForeColor(), elem.Color.GetBackColor());
			}
		}
		/// <summary>
		/// Selected cards use the selected-caption element and all others the plain card caption.
		/// If the grid skin has no such element, the common skin's top group-panel caption is used
		/// instead.
		/// </summary>
		protected override SkinElement GetPanelCaptionSkinElement(GroupObjectInfoArgs info) {
			string elem = CommonSkins.SkinGroupPanelCaptionTop;
			if(info.State == ObjectState.Selected)
				elem = GridSkins.SkinCardCaptionSelected;
			else
				elem = GridSkins.SkinCardCaption;
			SkinElement ret = GetGridSkin()[elem];
			if(ret == null) ret = GetSkin()[CommonSkins.SkinGroupPanelCaptionTop];
			return ret;
		}
		/// <summary>
		/// Resolves the grid skin for the same provider; the common skin is reached through
		/// GetSkin.
		/// </summary>
		protected Skin GetGridSkin() {
			return GridSkins.GetSkin(Provider);
		}
		/// <summary>
		/// The caption element is drawn through a rotation helper, so left, right and bottom
		/// captions reuse the top element turned by RotateFlipTypeByCaptionLocation.
		/// </summary>
		protected override void DrawCaptionSkinElement(GroupObjectInfoArgs info) {
			SkinElementInfo ei = GetCaptionElement(info);
			RotateObjectPaintHelper helper = new RotateObjectPaintHelper();
			helper.DrawRotated(info.Cache, ei, SkinElementPainter.Default, RotateFlipTypeByCaptionLocation(info.CaptionLocation));
		}
		/// <summary>
		/// The test rectangle's thickness is the caption text height in either orientation, raised
		/// to the caption button height, then grown by the skin element's margins. E.g. text 13,
		/// button 16 and element margins of 3 above and below give 22, which is then compared with
		/// the image height.
		/// </summary>
		protected override int CalcCaptionContentHeight(GroupObjectInfoArgs info) {
			Size ds = info.AppearanceCaption.CalcDefaultTextSize(info.Graphics);
			int captionHeight = ds.Height;
			Rectangle r = new Rectangle(0, 0, IsVerticalCaption(info) ? captionHeight : 10, IsVerticalCaption(info) ? 10 : captionHeight);
			int minHeightForButton = IsVerticalCaption(info) ? r.Width : r.Height;
			minHeightForButton = Math.Max(minHeightForButton, this.CalcCaptionButtonSize(info).Height);
			r.Height = minHeightForButton;
			SkinElementInfo ei = new SkinElementInfo(GetPanelCaptionSkinElement(info), r);
			Size ts = ObjectPainter.CalcBoundsByClientRectangle(info.Graphics, SkinElementPainter.Default, ei, ei.Bounds).Size;
			// The larger of the margin-grown height and the caption image height wins, so a tall
			// image can set the caption height by itself.
			return Math.Max(CalcCaptionImageSize(info).Height, ts.Height);
		}
		/// <summary>
		/// Left turns the top-caption image 270 degrees, Right 90 and Bottom 180. Top, Default and
		/// any unlisted value draw unrotated.
		/// </summary>
		public RotateFlipType RotateFlipTypeByCaptionLocation(Locations location) {
			switch(location) {
				case Locations.Left: return RotateFlipType.Rotate270FlipNone;
				case Locations.Right: return RotateFlipType.Rotate90FlipNone;
				case Locations.Default:
				case Locations.Top: return RotateFlipType.RotateNoneFlipNone;
				case Locations.Bottom: return RotateFlipType.Rotate180FlipNone;
			}
			return RotateFlipType.RotateNoneFlipNone;
		}
	}
	/// <summary>
	/// Border args that carry the owning group's info, so the border painter can choose an element
	/// by caption placement. Attributes stays null until it is set.
	/// </summary>
	public class SkinGroupBorderObjectInfoArgs : BorderObjectInfoArgs {
		GroupObjectInfoArgs groupInfo;
		ImageAttributes attributes;
		public SkinGroupBorderObjectInfoArgs(GroupObjectInfoArgs groupInfo, GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, ObjectState state) : base(cache, appearance, bounds, state) {
			this.groupInfo = groupInfo;
		}
		public GroupObjectInfoArgs GroupInfo { get { return groupInfo; } }
		public ImageAttributes Attributes { get { return attributes; } set { attributes = value; } }
	}
	/// <summary>
	/// Even the no-border case paints something: the common skin's no-border group element,
	/// stretched over the full bounds.
	/// </summary>
	public class SkinGroupEmptyBorderPainter : EmptyBorderPainter {
		Skins.ISkinProvider provider;
		public SkinGroupEmptyBorderPainter(Skins.ISkinProvider provider) {
			this.provider = provider;
		}
		public override void DrawObject(ObjectInfoArgs e) {
			SkinElementInfo ei = new SkinElementInfo(CommonSkins.GetSkin(provider)[CommonSkins.SkinGroupPanelNoBorder], e.Bounds);
			DrawObject(e.Cache, SkinElementPainter.Default, ei);
		}
	}
	/// <summary>
	/// Border painter that picks the group-panel skin element matching the side where groupPainter
	/// places the caption.
	/// </summary>
	public class SkinGroupBorderPainter : SkinBorderPainter {
		SkinGroupObjectPainter groupPainter;
		public SkinGroupBorderPainter(SkinGroupObjectPainter groupPainter, Skins.ISkinProvider provider) : base(provider) {
			this.groupPainter = groupPainter;
		}
		protected override SkinElementInfo CreateInfo(ObjectInfoArgs e) {
			// Expects SkinGroupBorderObjectInfoArgs; any other args type makes this cast throw
			// InvalidCastException.
			SkinGroupBorderObjectInfoArgs args = (SkinGroupBorderObjectInfoArgs)e;
			SkinElementInfo ei = new SkinElementInfo(GetPanelSkinElement(args.GroupInfo));
			ei.Attributes = args.Attributes;
			return ei;
		}
		/// <summary>
		/// Without a caption the plain group panel is used. With one, Right, Left and Bottom map to
		/// side-specific elements and every other location to the top element. A missing element
		/// falls back to the plain group panel.
		/// </summary>
		protected virtual SkinElement GetPanelSkinElement(GroupObjectInfoArgs info) {
			string elem = CommonSkins.SkinGroupPanel;
			if(info.ShowCaption) {
				switch(groupPainter.GetCaptionLocation(info)) {
					case Locations.Right: elem = CommonSkins.SkinGroupPanelRight; break;
					case Locations.Left: elem = CommonSkins.SkinGroupPanelLeft; break;
					case Locations.Bottom: elem = CommonSkins.SkinGroupPanelBottom; break;
					default: elem = CommonSkins.SkinGroupPanelTop; break;
				}
			}
			SkinElement ret = GetSkin()[elem];
			if(ret == null) ret = GetSkin()[CommonSkins.SkinGroupPanel];
			return ret;
		}
		Skin GetSkin() {
			return CommonSkins.GetSkin(this.Provider);
		}
	}
	/// <summary>
	/// Plain args that only carry a theme draw descriptor.
	/// </summary>
	public class XPObjectInfoArgs : ObjectInfoArgs {
		WXPPainterArgs drawArgs;
		public XPObjectInfoArgs() {
		}
		public WXPPainterArgs DrawArgs {
			get { return drawArgs; }
			set { drawArgs = value; }
		}
	}
	/// <summary>
	/// Args for a themed check box or radio button with its tri-state check value.
	/// </summary>
	public class XPCheckBoxInfoArgs : ObjectInfoArgs {
		bool isRadioButton;
		CheckState checkState;
		public XPCheckBoxInfoArgs(bool isRadio, CheckState state) : base() {
			this.isRadioButton = isRadio;
			this.checkState = state;
		}
		public CheckState CheckState { get { return checkState; } set { checkState = value; } }
		public bool IsRadioButton { get { return isRadioButton; } set { isRadioButton = value; } }
	}
	public class XPCheckBoxPainter : XPObjectPainter {
		public XPCheckBoxPainter() {
			// Starts on the check-box part; UpdateDrawArgs resets the part on every draw according
			// to IsRadioButton.
			DrawArgs = new WXPPainterArgs("button", (int)XPButtonParts.BP_CHECKBOX, 0);
		}
		protected override void UpdateDrawArgs(ObjectInfoArgs e) {
			base.UpdateDrawArgs(e);
			XPCheckBoxInfoArgs args = e as XPCheckBoxInfoArgs;
			DrawArgs.PartId = args.IsRadioButton ? (int)XPButtonParts.BP_RADIOBUTTON : (int)XPButtonParts.BP_CHECKBOX;
		}
		/// <summary>
		/// The button state id is offset by the check state: Checked adds 4, Indeterminate adds 8
		/// and Unchecked adds nothing. E.g. a base state of 2 becomes 6 when checked and 10 when
		/// indeterminate. Expects XPCheckBoxInfoArgs.
		/// </summary>
		protected override int CalcThemeStateId(ObjectInfoArgs e) {
			XPCheckBoxInfoArgs args = e as XPCheckBoxInfoArgs;
			int ret = CalcButtonStateId(e);
			switch(args.CheckState) {
				case CheckState.Checked: ret += 4; break;
				case CheckState.Indeterminate: ret += 8; break;
			}
			return ret;
		}
	}
	/// <summary>
	/// Location says which edge of the control the tabs sit on; Position says where this tab falls
	/// within its row.
	/// </summary>
	public class XPTabPageObjectInfoArgs : StyleObjectInfoArgs {
		XPTabPageLocation location;
		XPTabPagePosition position;
		public XPTabPageObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject style, ObjectState state, XPTabPageLocation location) :
			this(cache, bounds, style, state, location, XPTabPagePosition.Default) { }
		public XPTabPageObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject style, ObjectState state, XPTabPageLocation location, XPTabPagePosition position)
			: base(cache, bounds, style, state) {
			this.location = location;
			this.position = position;
		}
		public XPTabPageLocation Location { get { return location; } set { location = value; } }
		public XPTabPagePosition Position { get { return position; } set { position = value; } }
	}
	/// <summary>
	/// Always renders a tab as if it sat on top, into a shared buffer bitmap, then rotates the
	/// bitmap for the other edges.
	/// </summary>
	public class XPTabPagePainter : XPObjectPainter {
		public XPTabPagePainter() {
			// The part id given here is replaced on each draw by CalcThemePartId.
			DrawArgs = new WXPPainterArgs("tab", 3, 0);
		}
		protected override void UpdateDrawArgs(ObjectInfoArgs e) {
			base.UpdateDrawArgs(e);
			DrawArgs.PartId = CalcThemePartId(e);
		}
		/// <summary>
		/// Left, Right and Single positions use the left-edge, right-edge and both-edge tab parts.
		/// Center, Default and any other value use the plain tab item. Expects
		/// XPTabPageObjectInfoArgs.
		/// </summary>
		protected int CalcThemePartId(ObjectInfoArgs e) {
			int partId = (int)XPTabParts.TABP_TABITEM;
			XPTabPageObjectInfoArgs args = e as XPTabPageObjectInfoArgs;
			switch(args.Position) {
				case XPTabPagePosition.Center: partId = (int)XPTabParts.TABP_TABITEM; break;
				case XPTabPagePosition.Left: partId = (int)XPTabParts.TABP_TABITEMLEFTEDGE; break;
				case XPTabPagePosition.Right: partId = (int)XPTabParts.TABP_TABITEMRIGHTEDGE; break;
				case XPTabPagePosition.Single: partId = (int)XPTabParts.TABP_TABITEMBOTHEDGE; break;
			}
			return partId;
		}
		/// <summary>
		/// States are tested in priority order. Disabled must match exactly, so Disabled combined
		/// with other flags falls through to the Selected and Hot bit tests.
		/// </summary>
		protected override int CalcThemeStateId(ObjectInfoArgs e) {
			if(e.State == ObjectState.Disabled) return (int)XPTabStates.TIS_DISABLED;
			if((e.State & ObjectState.Selected) != 0) return (int)XPTabStates.TIS_SELECTED;
			if((e.State & ObjectState.Hot) != 0) return (int)XPTabStates.TIS_HOT;
			return (int)XPTabStates.TIS_NORMAL;
		}
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) {
			Rectangle r = base.GetObjectClientRectangle(e);
			return r;
		}
		/// <summary>
		/// For side tabs width and height swap, so a 20x80 left tab is rendered as an 80x20 top
		/// tab. The buffer is sized and pre-filled with the appearance, and e is redirected to draw
		/// into it. The caller restores e's Bounds and Cache.
		/// </summary>
		protected virtual void DrawTopTab(ObjectInfoArgs e) {
			XPTabPageObjectInfoArgs args = e as XPTabPageObjectInfoArgs;
			Size s = e.Bounds.Size;
			if(args.Location == XPTabPageLocation.Left || args.Location == XPTabPageLocation.Right) {
				s.Width = e.Bounds.Height;
				s.Height = e.Bounds.Width;
			}
			BitmapRotate.CreateBufferBitmap(s, true);
			BitmapRotate.PrepareBitmap(args.Cache, new Rectangle(Point.Empty, s), args.Appearance);
			// The tab is drawn one pixel taller than the buffer area.
			e.Bounds = new Rectangle(0, 0, s.Width, s.Height + 1 + (args.State == ObjectState.Selected ? 0 : 0));
			e.Cache = BitmapRotate.BufferCache;
			base.DrawObject(e);
		}
		/// <summary>
		/// Renders into the buffer, restores e's Bounds and Cache even if that rendering throws,
		/// rotates the buffer for the tab's edge, and copies it into the original bounds.
		/// </summary>
		public override void DrawObject(ObjectInfoArgs e) {
			XPTabPageObjectInfoArgs args = e as XPTabPageObjectInfoArgs;
			GraphicsCache oldc = e.Cache;
			Rectangle r = e.Bounds;
			try {
				DrawTopTab(e);
			}
			finally {
				e.Bounds = r;
				e.Cache = oldc;
			}
			// Top tabs stay unrotated. Left turns 270 degrees and Right 90. Bottom uses
			// Rotate180FlipX, which amounts to a vertical flip.
			RotateFlipType opt = RotateFlipType.RotateNoneFlipNone;
			switch(args.Location) {
				case XPTabPageLocation.Left:
					opt = RotateFlipType.Rotate270FlipNone;
					break;
				case XPTabPageLocation.Right:
					opt = RotateFlipType.Rotate90FlipNone;
					break;
				case XPTabPageLocation.Bottom:
					opt = RotateFlipType.Rotate180FlipX;
					break;
			}
			BitmapRotate.RotateBitmap(opt);
			// After rotating a side tab, the buffer's dimensions match the restored e.Bounds
			// again, so the source rectangle can start at the origin with that size.
			e.Paint.DrawImage(e.Graphics, BitmapRotate.BufferBitmap, e.Bounds, new Rectangle(Point.Empty, e.Bounds.Size), true);
		}
	}
	/// <summary>
	/// Draws the tab control's client pane using part 9 of the "tab" theme class.
	/// </summary>
	public class XPTabPageClientPainter : XPObjectPainter {
		public XPTabPageClientPainter() {
			DrawArgs = new WXPPainterArgs("tab", 9, 0);
		}
		public override void DrawObject(ObjectInfoArgs e) {
			Rectangle r = GetObjectClientRectangle(e);
			ObjectInfoArgs args = new ObjectInfoArgs(e.Cache, r, ObjectState.Normal);
			// Any exception from the themed draw is caught and dropped, and the pane is then left
			// unpainted.
			try {
				base.DrawObject(e);
			}
			catch {
			}
		}
	}
	/// <summary>
	/// Text-box style frame drawn with part 5 of the "listview" theme class and a fixed state id of
	/// 0.
	/// </summary>
	public class XPTextBorderPainter : XPObjectPainter {
		public XPTextBorderPainter() {
			DrawArgs = new WXPPainterArgs("listview", 5, 0);
		}
		protected override int CalcThemeStateId(ObjectInfoArgs e) {
			return 0;
		}
		public override void DrawObject(ObjectInfoArgs e) {
			// Any exception from the draw sequence below is caught and dropped.
			try {
				IntPtr dc = e.Cache.Graphics.GetHdc();
				e.Cache.Graphics.ReleaseHdc(dc);
				Rectangle r = e.Bounds;
				// The rectangle is inset one pixel per side. For bounds (0,0,100,20) the excluded
				// area runs from (1,1) to (99,19).
				r.Inflate(-1, -1);
				// The DC state is saved before the inner rectangle is excluded from the clip, and
				// restored after the base draw.
				int saved = NativeMethods.SaveDC(dc);
				NativeMethods.ExcludeClipRect(dc, r.X, r.Y, r.Right, r.Bottom);
				base.DrawObject(e);
				NativeMethods.RestoreDC(dc, saved);
			}
			catch {
			}
		}
	}
	/// <summary>
	/// Adds no behavior of its own to the flat sorted-shape painter.
	/// </summary>
	public class WindowsXPSortedShapeObjectPainter : FlatSortedShapeObjectPainter {
		public WindowsXPSortedShapeObjectPainter() : base() { }
	}
	/// <summary>
	/// Border painter that forwards drawing to an XPTextBorderPainter. Its client area is the
	/// bounds inset one pixel per side.
	/// </summary>
	public class WindowsXPTextBorderPainter : BorderPainter {
		XPTextBorderPainter xpPainter;
		public WindowsXPTextBorderPainter()
			: base() {
			this.xpPainter = new XPTextBorderPainter();
		}
		protected XPTextBorderPainter XPPainter { get { return xpPainter; } }
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) {
			Rectangle r = e.Bounds;
			r.Inflate(-1, -1);
			return r;
		}
		public override void DrawObject(ObjectInfoArgs e) {
			XPPainter.DrawObject(e);
		}
	}
	/// <summary>
	/// Status-bar gripper part, always drawn with state id 0.
	/// </summary>
	public class XPSizeGripPainter : XPObjectPainter {
		public XPSizeGripPainter() {
			DrawArgs = new WXPPainterArgs("status", (int)XPStatusParts.SP_GRIPPER, 0);
		}
		protected override int CalcThemeStateId(ObjectInfoArgs e) {
			return 0;
		}
	}
	/// <summary>
	/// One class serves both trough and fill. isBorderPainter true picks the bar parts and false
	/// picks the chunk parts, each in vertical or horizontal form from IsVertical. Expects
	/// ProgressBarObjectInfoArgs.
	/// </summary>
	public class XPProgressBarPainter : XPObjectPainter {
		bool isBorderPainter;
		public XPProgressBarPainter(bool isBorderPainter) {
			this.isBorderPainter = isBorderPainter;
			DrawArgs = new WXPPainterArgs("progress", (int)XPProgressParts.PP_BAR, 0);
		}
		protected virtual bool IsBorderPainter { get { return isBorderPainter; } }
		protected override void UpdateDrawArgs(ObjectInfoArgs e) {
			base.UpdateDrawArgs(e);
			ProgressBarObjectInfoArgs args = e as ProgressBarObjectInfoArgs;
			if(IsBorderPainter)
				DrawArgs.PartId = args.IsVertical ? (int)XPProgressParts.PP_BARVERT : (int)XPProgressParts.PP_BAR;
			else
				DrawArgs.PartId = args.IsVertical ? (int)XPProgressParts.PP_CHUNKVERT : (int)XPProgressParts.PP_CHUNK;
		}
		protected override int CalcThemeStateId(ObjectInfoArgs e) {
			return 0; 
		}
	}
	/// <summary>
	/// Progress painter whose fill is drawn with the XP chunk part.
	/// </summary>
	public class WindowsXPProgressBarObjectPainter : ProgressBarObjectPainter {
		XPProgressBarPainter barPainter;
		public WindowsXPProgressBarObjectPainter() {
			this.barPainter = new XPProgressBarPainter(false);
		}
		/// <summary>
		/// AllowBroken is false, and DrawSolid routes through DrawBroken, so both fill paths draw
		/// the themed chunk into the progress rectangle.
		/// </summary>
		protected override bool AllowBroken {
			get {
				return false;
			}
		}
		public XPProgressBarPainter BarPainter { get { return barPainter; } }
		public override Rectangle CalcObjectMinBounds(ObjectInfoArgs e) {
			return BarPainter.CalcObjectMinBounds(e);
		}
		protected override void DrawSolid(ProgressBarObjectInfoArgs e, Rectangle pb) {
			DrawBroken(e, pb);
		}
		/// <summary>
		/// e.Bounds is pointed at the progress rectangle for the chunk draw and restored in
		/// finally, even if the draw throws.
		/// </summary>
		protected override void DrawBroken(ProgressBarObjectInfoArgs e, Rectangle pb) {
			Rectangle r = e.Bounds;
			try {
				e.Bounds = pb;
				BarPainter.DrawObject(e);
			}
			finally {
				e.Bounds = r;
			}
		}
		/// <summary>
		/// The chunk size is the theme's minimum size along the bar: its height when vertical, its
		/// width otherwise.
		/// </summary>
		protected override int GetChunkSize(ProgressBarObjectInfoArgs e) {
			Rectangle r = CalcObjectMinBounds(e);
			return e.IsVertical ? r.Height : r.Width;
		}
	}
	public class WindowsXPMarqueeProgressBarObjectPainter : WindowsXPProgressBarObjectPainter {
		/// <summary>
		/// Args that are not MarqueeProgressBarObjectInfoArgs yield empty progress bounds.
		/// </summary>
		protected override Rectangle CalcProgressBounds(ProgressBarObjectInfoArgs e) {
			MarqueeProgressBarObjectInfoArgs eMarquee = e as MarqueeProgressBarObjectInfoArgs;
			if (eMarquee == null) return Rectangle.Empty;
			return CalcMarqueProgressBounds(eMarquee);
		}
	}
	/// <summary>
	/// Border painter that draws the progress trough (bar part) and takes its client area from the
	/// theme.
	/// </summary>
	public class WindowsXPProgressBarBorderPainter : BorderPainter {
		XPProgressBarPainter barPainter;
		public WindowsXPProgressBarBorderPainter()
			: base() {
			this.barPainter = new XPProgressBarPainter(true);
		}
		public XPProgressBarPainter BarPainter { get { return barPainter; } }
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) {
			return BarPainter.GetObjectClientRectangle(e);
		}
		public override void DrawObject(ObjectInfoArgs e) {
			BarPainter.DrawObject(e);
		}
	}
	public class WindowsXPSizeGripObjectPainter : SizeGripObjectPainter {
		XPSizeGripPainter xpPainter;
		public WindowsXPSizeGripObjectPainter()
			: base() {
			this.xpPainter = new XPSizeGripPainter();
		}
		protected XPSizeGripPainter XPPainter { get { return xpPainter; } }
		public override Rectangle CalcObjectMinBounds(ObjectInfoArgs e) {
			return XPPainter.CalcObjectMinBounds(e);
		}
		/// <summary>
		/// The grip is drawn with the themed gripper part into bounds, on a new GraphicsCache
		/// wrapping g, with no appearance and Normal state.
		/// </summary>
		protected override void DrawGrip(SizeGripObjectInfoArgs ee, Color backColor, Graphics g, Rectangle bounds) {
			XPPainter.DrawObject(new StyleObjectInfoArgs(new GraphicsCache(g), bounds, null, ObjectState.Normal));
		}
	}
	/// <summary>
	/// Themed push button whose state id comes straight from CalcButtonStateId.
	/// </summary>
	public class XPButtonPainter : XPObjectPainter {
		public XPButtonPainter() {
			DrawArgs = new WXPPainterArgs("button", (int)XPButtonParts.BP_PUSHBUTTON, 0);
		}
		protected override int CalcThemeStateId(ObjectInfoArgs e) {
			return CalcButtonStateId(e); 
		}
		public Brush GetForeBrush(ObjectInfoArgs e) { return e.Cache.GetSolidBrush(GetForeColor(e)); }
		/// <summary>
		/// DrawArgs is refreshed from e first, so the color query uses this button's current part
		/// and state. A disabled state returns the system gray-text color; otherwise the theme's
		/// text color is returned.
		/// </summary>
		public virtual Color GetForeColor(ObjectInfoArgs e) {
			UpdateDrawArgs(e);
			if((e.State & ObjectState.Disabled) != 0) return SystemColors.GrayText;
			return WXPPainter.Default.GetThemeColor(DrawArgs, (int)STAP.TMT_TEXTCOLOR);
		}
	}
	/// <summary>
	/// Args naming which predefined button kind to draw.
	/// </summary>
	public class XPAdvButtonInfoArgs : ObjectInfoArgs {
		DevExpress.ZenmeRix.Controls.XtraEditors.Controls.ButtonPredefines button;
		public XPAdvButtonInfoArgs(DevExpress.ZenmeRix.Controls.XtraEditors.Controls.ButtonPredefines button)
			: base() {
			this.button = button;
		}
		public DevExpress.ZenmeRix.Controls.XtraEditors.Controls.ButtonPredefines Button {
			get { return button; }
			set { button = value; }
		}
	}
	/// <summary>
	/// Push button whose theme class and part change with the predefined button kind.
	/// </summary>
	public class XPAdvButtonPainter : XPButtonPainter {
		public XPAdvButtonPainter() {
			DrawArgs = new WXPPainterArgs("button", (int)XPButtonParts.BP_PUSHBUTTON, 0);
		}
		/// <summary>
		/// Only Glyph buttons allow the defaulted state id. Expects XPAdvButtonInfoArgs.
		/// </summary>
		protected override bool AllowDefaultedStateId(ObjectInfoArgs e) { 
			XPAdvButtonInfoArgs buttonArgs = e as XPAdvButtonInfoArgs;
			return buttonArgs.Button == ButtonPredefines.Glyph;
		}
		protected override void UpdateDrawArgs(ObjectInfoArgs e) {
			// Theme name and part are set before the base update, so the base update runs with the
			// class and part for this button kind.
			UpdateThemeNamePart(e); 
			base.UpdateDrawArgs(e); 
		}
		/// <summary>
		/// Returns true for any non-negative ButtonPredefines value.
		/// </summary>
		public virtual bool IsCustomContentButton(ObjectInfoArgs e) {
			XPAdvButtonInfoArgs args = e as XPAdvButtonInfoArgs;
			if (args.Button >= 0)
				return true;
			else
				return false;
		}
		public override Rectangle CalcObjectMinBounds(ObjectInfoArgs e) {
			XPAdvButtonInfoArgs args = e as XPAdvButtonInfoArgs;
			Rectangle res = base.CalcObjectMinBounds(e);
			// Spin up and down buttons get a fixed width of 16, while their height still comes
			// from the theme.
			if(args.Button == ButtonPredefines.SpinDown || args.Button == ButtonPredefines.SpinUp) res.Width = 16; 
			return res;
		}
		/// <summary>
		/// Arrow buttons use scrollbar part 1, Combo the combo-box drop-down and Close the small
		/// window close button. SpinLeft maps to the horizontal down part and SpinRight to the
		/// horizontal up part. Every other kind, Glyph included, is a plain push button.
		/// </summary>
		protected virtual void UpdateThemeNamePart(ObjectInfoArgs e) {
			XPAdvButtonInfoArgs args = e as XPAdvButtonInfoArgs;
			switch(args.Button) {
				case ButtonPredefines.Right:
				case ButtonPredefines.Left:
				case ButtonPredefines.Up:
				case ButtonPredefines.Down:
					DrawArgs.ThemeName = "scrollbar";
					DrawArgs.PartId = 1;
					break;
				case ButtonPredefines.Combo:
					DrawArgs.ThemeName = "combobox";
					DrawArgs.PartId = (int)XPComboBoxParts.CP_DROPDOWNBUTTON;
					break;
				case ButtonPredefines.Close:
					DrawArgs.ThemeName = "window";
					DrawArgs.PartId = (int)XPWindowParts.WP_SMALLCLOSEBUTTON;
					break;
				case ButtonPredefines.SpinUp:
					DrawArgs.ThemeName = "spin";
					DrawArgs.PartId = (int)XPSpinnerParts.SPNP_UP;
					break;
				case ButtonPredefines.SpinDown:
					DrawArgs.ThemeName = "spin";
					DrawArgs.PartId = (int)XPSpinnerParts.SPNP_DOWN;
					break;
				case ButtonPredefines.SpinLeft:
					DrawArgs.ThemeName = "spin";
					DrawArgs.PartId = (int)XPSpinnerParts.SPNP_DOWNHORZ;
					break;
				case ButtonPredefines.SpinRight:
					DrawArgs.ThemeName = "spin";
					DrawArgs.PartId = (int)XPSpinnerParts.SPNP_UPHORZ;
					break;
				default:
					DrawArgs.ThemeName = "button";
					DrawArgs.PartId = (int)XPButtonParts.BP_PUSHBUTTON;
					break;
			}
		}
		/// <summary>
		/// Only scrollbar arrows shift the state id: Up keeps the base value, Down adds 4, Left
		/// adds 8 and Right adds 12. E.g. a base state of 3 on a Right arrow becomes 15.
		/// </summary>
		protected override int CalcThemeStateId(ObjectInfoArgs e) {
			XPAdvButtonInfoArgs args = e as XPAdvButtonInfoArgs;
			int buttonState = CalcButtonStateId(e);
			if(DrawArgs.ThemeName != "scrollbar") return buttonState;
			switch(args.Button) {
				case ButtonPredefines.Down: buttonState += 4; break;
				case ButtonPredefines.Left: buttonState += 8; break;
				case ButtonPredefines.Right: buttonState += 12; break;
			}
			return buttonState;
		}
	}
	/// <summary>
	/// Header painter built on XPHeaderPainter. Its client area loses 2 pixels at the top and
	/// bottom, and CalcBoundsByClientRectangle adds back the same 2 pixels per side. E.g. a
	/// 20-pixel-high client yields 24-pixel-high bounds.
	/// </summary>
	public class WindowsXPHeaderObjectPainter : HeaderObjectPainter {
		public WindowsXPHeaderObjectPainter()
			: base(new XPHeaderPainter()) {
		}
		/// <summary>
		/// Hides the base property to return the same button painter typed as XPHeaderPainter.
		/// </summary>
		public new XPHeaderPainter ButtonPainter { get { return base.ButtonPainter as XPHeaderPainter; } }
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) {
			Rectangle r = base.GetObjectClientRectangle(e);
			r.Inflate(0, -2);
			return r;
		}
		public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) {
			Rectangle r = base.CalcBoundsByClientRectangle(e, client);
			r.Inflate(0, 2);
			return r;
		}
	}
	/// <summary>
	/// Tree-view expand glyph: Opened selects the opened glyph state, and every other case selects
	/// the closed one.
	/// </summary>
	public class WindowsXPOpenCloseButtonObjectPainter : XPObjectPainter {
		public WindowsXPOpenCloseButtonObjectPainter() {
			DrawArgs = new WXPPainterArgs("treeview", (int)XPTreeViewParts.TVP_GLYPH, 0);
		}
		protected override int CalcThemeStateId(ObjectInfoArgs e) {
			OpenCloseButtonInfoArgs args = e as OpenCloseButtonInfoArgs;
			if(args.Opened) return (int)XPTreeViewGlyphStates.GLPS_OPENED;
			return (int)XPTreeViewGlyphStates.GLPS_CLOSED;
		}
	}
}
