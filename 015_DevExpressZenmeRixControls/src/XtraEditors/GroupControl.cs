/*
 * Hosts child controls inside a panel that draws a caption strip along one edge, and lays the
 * children out in the space left over. The caption-size and padding overrides all read the current
 * ViewInfo geometry, and DisplayRectangle combines them: it removes the caption strip from the
 * ViewInfo bounds, then removes the padding. UpdateViewInfoProperties copies the caption
 * appearance and location into the GroupObjectInfoArgs before the base class fills in the rest.
 * GroupAutoHeightControl listens to its first IAutoHeightControl child and resizes its own height
 * to fit that child's computed height, clamped by MinHeight and MaxHeight.
 */
namespace DevExpress.ZenmeRix.Controls.XtraEditors {
	using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
	using System.Drawing;
    using System.Windows.Forms;
	using DevExpress.ZenmeRix.Controls.Utils.Drawing;
	using DevExpress.ZenmeRix.Controls.XtraEditors.Controls;
	using DevExpress.ZenmeRix.Controls.Utils;

	[
	Description("Combines controls into a group and allows a caption to be displayed along any group edge.")
	]
	[
    Designer("DevExpress.ZenmeRix.Controls.Utils.Design.GroupControlDesigner, DevExpress.ZenmeRix.Controls.Utils.v6.3"),
	ToolboxBitmap(typeof(DevExpress.ZenmeRix.Controls.Utils.ImageCollection), "Bitmaps256.GroupControl.bmp")
	]
	public class GroupControl : PanelControl {
		/// <summary>
		/// Backing delegate for CustomDrawCaption, invoked by RaiseCustomDrawCaption; it stays null
		/// while there are no subscribers.
		/// </summary>
		GroupCaptionCustomDrawEventHandler customDrawCaption;
		Locations captionLocation;
		bool showCaption;
		AppearanceObject appearanceCaption;

		public event DevExpress.ZenmeRix.Controls.XtraEditors.GroupCaptionCustomDrawEventHandler CustomDrawCaption {
			add { customDrawCaption += value; }
			remove { customDrawCaption -= value; }
		}

		public GroupControl() {
			// The caption appearance is owned by this control and is released in Dispose.
			this.appearanceCaption = CreateAppearance();
			this.showCaption = DefaultShowCaption;
		}

		/// <summary>
		/// Fill counts as both horizontal and vertical docking.
		/// </summary>
		protected virtual bool HorizontalDocking { get { return Dock == DockStyle.Left || Dock == DockStyle.Right || Dock == DockStyle.Fill; } }

		protected virtual bool VerticalDocking { get { return Dock == DockStyle.Bottom || Dock == DockStyle.Top || Dock == DockStyle.Fill; } }

		/// <summary>
		/// Default is grouped with Top and Bottom, so a default caption is laid out as a horizontal
		/// strip.
		/// </summary>
		protected virtual bool HorizontalCaptionLocation { get { return CaptionLocation == Locations.Default || CaptionLocation == Locations.Top || CaptionLocation == Locations.Bottom; } }
		#region DisplayArea
		/// <summary>
		/// Gives the caption strip's height only when the caption sits on the top or bottom edge,
		/// and zero when it is hidden or placed on a side; GetCaptionVertical covers the side case,
		/// so at most one of the two is non-zero.
		/// </summary>
		protected override int GetCaptionHorizontal() {
			if(!ShowCaption) return 0;
			if (CaptionLocation == Locations.Top || CaptionLocation == Locations.Default || CaptionLocation == Locations.Bottom)
				return ViewInfo.CaptionBounds.Height;
			return 0;
		}
		
		protected override int GetCaptionVertical() {
			if(!ShowCaption) return 0;
			if (CaptionLocation == Locations.Left || CaptionLocation == Locations.Right)
				return ViewInfo.CaptionBounds.Width;
			return 0;
		}
		/// <summary>
		/// Measures the gap from the caption's bottom, or from the outer top when the caption is
		/// elsewhere, down to the client area. Example: client Y 25 and caption bottom 22 give 3,
		/// and with Padding.Top 0 the result is Max(3, -1) = 3.
		/// </summary>
		protected override int GetPaddingTop() {
			int res = 0;
			if (CaptionLocation == Locations.Top || CaptionLocation == Locations.Default) {
				res = ((GroupObjectInfoArgs)ViewInfo).ControlClientBounds.Y - ((GroupObjectInfoArgs)ViewInfo).CaptionBounds.Bottom;
				return Math.Max(res, Padding.Top - 1);
			}
			res = ((GroupObjectInfoArgs)ViewInfo).ControlClientBounds.Y - ((GroupObjectInfoArgs)ViewInfo).Bounds.Y;
			return Math.Max(res, Padding.Top);
		}
		
		/// <summary>
		/// Measures from the caption's right edge when the caption is on the left, otherwise from
		/// the outer left edge, and never returns less than Padding.Left.
		/// </summary>
		protected override int GetPaddingLeft() {
			int res = 0;
			if (CaptionLocation == Locations.Left)
				res = ((GroupObjectInfoArgs)ViewInfo).ControlClientBounds.X - ((GroupObjectInfoArgs)ViewInfo).CaptionBounds.Right;
			else
				res = ((GroupObjectInfoArgs)ViewInfo).ControlClientBounds.X - ((GroupObjectInfoArgs)ViewInfo).Bounds.X;
			return Math.Max(res, Padding.Left);
		}
		
		protected override int GetPaddingRight() {
			int res = 0;
			if (CaptionLocation == Locations.Right)
				res = ((GroupObjectInfoArgs)ViewInfo).CaptionBounds.X - ((GroupObjectInfoArgs)ViewInfo).ControlClientBounds.Right;
			else
				res = ((GroupObjectInfoArgs)ViewInfo).Bounds.Right - ((GroupObjectInfoArgs)ViewInfo).ControlClientBounds.Right;
			return Math.Max(res, Padding.Right);
		}
		
		protected override int GetPaddingBottom() {
			int res = 0;
			if (CaptionLocation == Locations.Bottom)
				res = ((GroupObjectInfoArgs)ViewInfo).CaptionBounds.Y - ((GroupObjectInfoArgs)ViewInfo).ControlClientBounds.Bottom;
			else
				res = ((GroupObjectInfoArgs)ViewInfo).Bounds.Bottom - ((GroupObjectInfoArgs)ViewInfo).ControlClientBounds.Bottom;
			return Math.Max(res, Padding.Bottom);
		}
		[Browsable(false)]
		public override Rectangle DisplayRectangle {
			get {
				Rectangle r = ViewInfo.Bounds;
				if (HorizontalCaptionLocation) {
					r.Height -= GetCaptionHorizontal();
					if (CaptionLocation == Locations.Default || CaptionLocation == Locations.Top)
						r.Y += GetCaptionHorizontal();
				}
				else {
					r.Width -= GetCaptionVertical();
					if (CaptionLocation == Locations.Left) r.X += GetCaptionVertical();
				}
				r.Offset(GetPaddingLeft(), GetPaddingTop());
				r.Width -= GetPaddingHorizontal();
				r.Height -= GetPaddingVertical();
				return r;
			}
		}
		#endregion
		/// <summary>
		/// The caption appearance is destroyed whatever the value of disposing, and before the base
		/// disposal.
		/// </summary>
		protected override void Dispose(bool disposing) {
			DestroyAppearance(this.AppearanceCaption);
			base.Dispose(disposing);
		}

		[
		Category("Appearance"), 
		DXDescription("DevExpress.ZenmeRix.Controls.XtraEditors.GroupControl,CaptionLocation"),
		DefaultValue(Locations.Default)
		]
		public Locations CaptionLocation {
			get { return captionLocation; }
			set { 
				// Returning on an equal value means OnChanged runs only when the location actually
				// changes.
				if(CaptionLocation == value) return;
				captionLocation = value;
				OnChanged();
			}
		}

		/// <summary>
		/// Virtual so that a subclass can choose whether the caption starts hidden.
		/// </summary>
		protected virtual bool DefaultShowCaption { get { return true; } }

		[
		Category("Appearance"),
		DefaultValue(true),
		DXDescription("DevExpress.ZenmeRix.Controls.XtraEditors.GroupControl,ShowCaption"),
		]
		public virtual bool ShowCaption {
			get { return showCaption; }
			set {
				if(ShowCaption == value) return;
				showCaption = value;
				OnChanged();
			}
		}

		[Browsable(true), Category("Appearance"), 
		DXDescription("DevExpress.ZenmeRix.Controls.XtraEditors.GroupControl,Text"), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text {
			get {	return base.Text;}
			set {	base.Text = value;}
		}

		/// <summary>
		/// Reset and ShouldSerialize methods for AppearanceCaption, which the designer finds by
		/// name.
		/// </summary>
		void ResetAppearanceCaption() { AppearanceCaption.Reset(); }
		bool ShouldSerializeAppearanceCaption() { return AppearanceCaption.ShouldSerialize(); }

		[
		DXDescription("DevExpress.ZenmeRix.Controls.XtraEditors.GroupControl,AppearanceCaption"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Appearance"), 
		]
		public virtual AppearanceObject AppearanceCaption { get { return appearanceCaption; } }

		/// <summary>
		/// Even with ShowCaption set, no caption is shown when the border style is NoBorder.
		/// </summary>
		protected override bool CanShowCaption { get { return ShowCaption && BorderStyle != BorderStyles.NoBorder; } }

		/// <summary>
		/// The combined caption appearance and the painter update come first, so the base update
		/// receives info that already carries this control's caption settings.
		/// </summary>
		protected override void UpdateViewInfoProperties(GroupObjectInfoArgs info) {
			AppearanceHelper.Combine(info.AppearanceCaption, new AppearanceObject[] {AppearanceCaption}, Painter.DefaultAppearanceCaption);
			Painter.UpdateAppearance(info);
			info.CaptionLocation = CaptionLocation;
			base.UpdateViewInfoProperties(info);
		}

		protected override void RaiseCustomDrawCaption(GroupCaptionCustomDrawEventArgs e) {
			if(this.customDrawCaption != null)
				this.customDrawCaption(this, e);
		}

		/// <summary>
		/// These helpers each return a line one pixel inside the corresponding edge of
		/// ViewInfo.TextBounds.
		/// </summary>
		protected internal virtual int GetTextTopLine() {
			return ViewInfo.TextBounds.Top + 1;
		}

		protected internal virtual int GetTextLeftLine() {
			return ViewInfo.TextBounds.Left + 1;
		}

		protected internal virtual int GetTextRightLine() {
			return ViewInfo.TextBounds.Right - 1;
		}

		protected internal virtual int GetTextBottomLine() {
			return ViewInfo.TextBounds.Bottom - 1;
		}
	}

	[ToolboxItem(false)]
	public class GroupAutoHeightControl : GroupControl {
		/// <summary>
		/// A value of zero means no limit in that direction.
		/// </summary>
		int minHeight, maxHeight;
		bool autoHeight = true;
		/// <summary>
		/// Only the first IAutoHeightControl child that is added gets tracked.
		/// </summary>
		IAutoHeightControl autoHeightControl;
		/// <summary>
		/// Stops re-entry: SetBoundsCore raises OnResize, which calls CheckUpdateHeight and lands
		/// back in OnHeightControlChanged.
		/// </summary>
		bool lockChangeHeight;
		public GroupAutoHeightControl() : base() {
			minHeight = 0;
			maxHeight = 0;
		}
		[
		Category("Behavior"),
		DefaultValue(0)
		]
		public int MinHeight { 
			get { return minHeight; }
			set {
				// Negative values are clamped to zero, which turns the limit off. Changing the
				// limit does not re-fit the height by itself.
				if(value < 0) value = 0;
				if(MinHeight == value) return;
				minHeight = value;
			}
		}
		[Category("Behavior")]
		[DefaultValue(0)]
		public int MaxHeight { 
			get { return maxHeight; }
			set {
				if(value < 0) value = 0;
				if(MaxHeight == value) return;
				maxHeight = value;
			}
		}

		[DefaultValue(true), Category("Behavior")]
		public bool AutoHeight {
			get { return autoHeight; }
			set {
				if(AutoHeight == value) return;
				autoHeight = value;
				// Turning AutoHeight on fits the height at once; turning it off leaves the current
				// height as it is.
				if(AutoHeight)
					CheckUpdateHeight();
			}
		}

		protected override void OnControlAdded(ControlEventArgs e) {
			base.OnControlAdded(e);
			IAutoHeightControl heightControl = e.Control as IAutoHeightControl;
			// Further IAutoHeightControl children are ignored while one is already being tracked.
			if(this.autoHeightControl == null && heightControl != null) {
				this.autoHeightControl = heightControl;
				this.autoHeightControl.HeightChanged += new EventHandler(OnHeightControlChanged);
			}
		}

		protected override void OnControlRemoved(ControlEventArgs e) {
			base.OnControlRemoved(e);
			// A new delegate can unsubscribe the old one because delegates with the same target
			// and method compare equal.
			if(this.autoHeightControl == e.Control && e.Control != null) {
				this.autoHeightControl.HeightChanged -= new EventHandler(OnHeightControlChanged);
				this.autoHeightControl = null;
			}
		}

		void OnHeightControlChanged(object sender, EventArgs e) {
			if(!AutoHeight || autoHeightControl == null || !autoHeightControl.SupportsAutoHeight || this.lockChangeHeight) return;
			if(!IsHandleCreated) return;
			this.lockChangeHeight = true;
			try {
				Int32 height = Height;
				// A temporary graphics context used for measuring, released in the finally block
				// even if measuring throws.
				GraphicsInfo gInfo = new GraphicsInfo();
				gInfo.AddGraphics(null);
				try {
					height = autoHeightControl.CalcHeight(gInfo.Cache);
					// Converts the child's content height into the full control height, with
					// borders and caption; the width of 100 only fills the rectangle, and only
					// Height is read.
					height = CalcBoundsByClient(gInfo.Graphics, new Rectangle(0, 0, 100, height)).Height;
				}
				finally {
					gInfo.ReleaseGraphics();
				}
				// Example: MinHeight 50 and MaxHeight 120 turn a computed 140 into 120; a limit of
				// zero is skipped.
				if(MinHeight != 0) height = Math.Max(MinHeight, height);
				if(MaxHeight != 0) height = Math.Min(MaxHeight, height);
				if(Height != height)
					SetBoundsCore(Left, Top, Width, height, BoundsSpecified.Height);
			}
			finally {
				this.lockChangeHeight = false;
			}
		}

		/// <summary>
		/// The height is re-fitted after every resize, and CheckInfo then runs against the final
		/// size.
		/// </summary>
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			CheckUpdateHeight();
			CheckInfo();
		}

		void CheckUpdateHeight() {
			OnHeightControlChanged(this, EventArgs.Empty);
		}
	}

}
