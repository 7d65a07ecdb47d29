// Base types of the DevExpress.ZenmeRix.Controls library that 015 derives from and calls: the view
// info and painter of a group panel (a one-pixel border, a caption band on one side, the client
// area inside). Skin painters use the plain skin and so draw no images of their own.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.ZenmeRix.Controls.Skins;
using DevExpress.ZenmeRix.Controls.Utils;
using DevExpress.ZenmeRix.Controls.XtraEditors;
using DevExpress.ZenmeRix.Controls.XtraEditors.Controls;

namespace DevExpress.ZenmeRix.Controls.Utils.Drawing {
	public interface IPanelControlOwner {
		void OnCustomDrawCaption(GroupCaptionCustomDrawEventArgs e);
	}

	public class GroupObjectInfoArgs : ObjectInfoArgs {
		AppearanceObject appearanceCaption = new AppearanceObject();
		Locations captionLocation;
		Rectangle controlClientBounds, captionBounds, textBounds, buttonBounds;
		bool expanded = true, showCaption = true;
		ImageAttributes attributes;
		ObjectState buttonState;
		string caption = string.Empty;
		BorderStyles borderStyle = BorderStyles.Default;
		public AppearanceObject AppearanceCaption { get { return appearanceCaption; } }
		public Locations CaptionLocation { get { return captionLocation; } set { captionLocation = value; } }
		public Rectangle ControlClientBounds { get { return controlClientBounds; } set { controlClientBounds = value; } }
		public Rectangle CaptionBounds { get { return captionBounds; } set { captionBounds = value; } }
		public Rectangle TextBounds { get { return textBounds; } set { textBounds = value; } }
		public Rectangle ButtonBounds { get { return buttonBounds; } set { buttonBounds = value; } }
		public bool Expanded { get { return expanded; } set { expanded = value; } }
		public bool ShowCaption { get { return showCaption; } set { showCaption = value; } }
		public ImageAttributes Attributes { get { return attributes; } set { attributes = value; } }
		public ObjectState ButtonState { get { return buttonState; } set { buttonState = value; } }
		public string Caption { get { return caption; } set { caption = value ?? string.Empty; } }
		public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; } }
	}

	// The caption band lies on the outer edge, over the border line; a line separates it from the
	// client area, and a one-pixel border runs round the other three sides.
	public class GroupObjectPainter : ObjectPainter {
		IPanelControlOwner owner;
		public GroupObjectPainter(IPanelControlOwner owner) { this.owner = owner; }
		public IPanelControlOwner Owner { get { return owner; } }
		public virtual AppearanceDefault DefaultAppearanceCaption {
			get { return new AppearanceDefault(SystemColors.ControlText, SystemColors.Control); }
		}
		public virtual void UpdateAppearance(GroupObjectInfoArgs info) {
			if(info.AppearanceCaption.TextOptions.HAlignment == HorzAlignment.Default)
				info.AppearanceCaption.TextOptions.HAlignment = HorzAlignment.Near;
		}
		public Locations GetCaptionLocation(GroupObjectInfoArgs info) {
			return info.CaptionLocation == Locations.Default ? Locations.Top : info.CaptionLocation;
		}
		protected bool IsVerticalCaption(GroupObjectInfoArgs info) {
			Locations loc = GetCaptionLocation(info);
			return loc == Locations.Left || loc == Locations.Right;
		}
		protected virtual Size CalcCaptionButtonSize(GroupObjectInfoArgs info) { return Size.Empty; }
		protected virtual Size CalcCaptionImageSize(GroupObjectInfoArgs info) { return Size.Empty; }
		protected virtual ObjectInfoArgs CreateButtonInfo(GroupObjectInfoArgs info) {
			OpenCloseButtonInfoArgs res = new OpenCloseButtonInfoArgs();
			res.Opened = info.Expanded;
			res.Cache = info.Cache;
			res.Bounds = info.ButtonBounds;
			res.State = info.ButtonState;
			return res;
		}
		protected virtual int CalcCaptionContentHeight(GroupObjectInfoArgs info) {
			int h = info.AppearanceCaption.CalcDefaultTextSize(info.Graphics).Height + 4;
			h = Math.Max(h, CalcCaptionButtonSize(info).Height);
			return Math.Max(h, CalcCaptionImageSize(info).Height);
		}
		protected int BorderWidth(GroupObjectInfoArgs info) { return info.BorderStyle == BorderStyles.NoBorder ? 0 : 1; }

		public virtual void CalcObjectBounds(GroupObjectInfoArgs info) {
			Rectangle b = info.Bounds;
			int bw = BorderWidth(info);
			Rectangle client = Rectangle.Inflate(b, -bw, -bw);
			info.CaptionBounds = info.TextBounds = info.ButtonBounds = Rectangle.Empty;
			if(info.ShowCaption) {
				int h = CalcCaptionContentHeight(info);
				Rectangle c = b;
				switch(GetCaptionLocation(info)) {
					case Locations.Bottom: c.Y = b.Bottom - h; c.Height = h; client.Height -= h + 1 - bw; break;
					case Locations.Left: c.Width = h; client.X += h + 1 - bw; client.Width -= h + 1 - bw; break;
					case Locations.Right: c.X = b.Right - h; c.Width = h; client.Width -= h + 1 - bw; break;
					default: c.Height = h; client.Y += h + 1 - bw; client.Height -= h + 1 - bw; break;
				}
				info.CaptionBounds = c;
				info.TextBounds = Rectangle.Inflate(c, -3, -2);
			}
			info.ControlClientBounds = client;
		}
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) {
			GroupObjectInfoArgs info = (GroupObjectInfoArgs)e;
			CalcObjectBounds(info);
			return info.ControlClientBounds;
		}
		public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) {
			GroupObjectInfoArgs info = (GroupObjectInfoArgs)e;
			int bw = BorderWidth(info);
			Rectangle r = Rectangle.Inflate(client, bw, bw);
			if(info.ShowCaption) {
				int h = CalcCaptionContentHeight(info) + 1 - bw;
				switch(GetCaptionLocation(info)) {
					case Locations.Bottom: r.Height += h; break;
					case Locations.Left: r.X -= h; r.Width += h; break;
					case Locations.Right: r.Width += h; break;
					default: r.Y -= h; r.Height += h; break;
				}
			}
			return r;
		}
		public override void DrawObject(ObjectInfoArgs e) {
			GroupObjectInfoArgs info = (GroupObjectInfoArgs)e;
			if(info.ShowCaption) {
				GroupCaptionCustomDrawEventArgs ce = new GroupCaptionCustomDrawEventArgs(info.Cache, info);
				if(Owner != null) Owner.OnCustomDrawCaption(ce);
				if(!ce.Handled) DrawCaption(info);
			}
			if(BorderWidth(info) == 0) return;
			using(Pen pen = new Pen(SystemColors.ControlDark)) {
				info.Cache.DrawRectangle(pen, info.Bounds);
				if(info.ShowCaption) {
					Rectangle c = info.CaptionBounds;
					switch(GetCaptionLocation(info)) {
						case Locations.Bottom: info.Graphics.DrawLine(pen, c.X, c.Y - 1, c.Right - 1, c.Y - 1); break;
						case Locations.Left: info.Graphics.DrawLine(pen, c.Right, c.Y, c.Right, c.Bottom - 1); break;
						case Locations.Right: info.Graphics.DrawLine(pen, c.X - 1, c.Y, c.X - 1, c.Bottom - 1); break;
						default: info.Graphics.DrawLine(pen, c.X, c.Bottom, c.Right - 1, c.Bottom); break;
					}
				}
			}
		}
		protected virtual void DrawCaptionBackground(GroupObjectInfoArgs info) {
			info.Graphics.FillRectangle(info.Cache.GetSolidBrush(info.AppearanceCaption.BackColor), info.CaptionBounds);
		}
		protected virtual void DrawCaption(GroupObjectInfoArgs info) {
			DrawCaptionBackground(info);
			using(StringFormat sf = info.AppearanceCaption.TextOptions.GetStringFormat()) {
				if(IsVerticalCaption(info)) sf.FormatFlags |= StringFormatFlags.DirectionVertical;
				info.Graphics.DrawString(info.Caption, info.AppearanceCaption.Font, info.AppearanceCaption.GetForeBrush(info.Cache), info.TextBounds, sf);
			}
		}
	}

	public class SkinGroupObjectPainter : GroupObjectPainter {
		ISkinProvider provider;
		public SkinGroupObjectPainter(IPanelControlOwner owner, ISkinProvider provider) : base(owner) { this.provider = provider; }
		public ISkinProvider Provider { get { return provider; } }
		protected Skin GetSkin() { return CommonSkins.GetSkin(Provider); }
		public override AppearanceDefault DefaultAppearanceCaption {
			get {
				SkinElement elem = GetSkin()[CommonSkins.SkinGroupPanelCaptionTop];
				return new AppearanceDefault(elem.Color.GetForeColor(), elem.Color.GetBackColor());
			}
		}
		protected virtual SkinElement GetPanelCaptionSkinElement(GroupObjectInfoArgs info) {
			return GetSkin()[CommonSkins.SkinGroupPanelCaptionTop];
		}
		protected virtual SkinElementInfo GetCaptionElement(GroupObjectInfoArgs info) {
			SkinElementInfo ei = new SkinElementInfo(GetPanelCaptionSkinElement(info), info.CaptionBounds);
			ei.Cache = info.Cache;
			ei.State = info.State;
			ei.Attributes = info.Attributes;
			return ei;
		}
		protected virtual void DrawCaptionSkinElement(GroupObjectInfoArgs info) {
			ObjectPainter.DrawObject(info.Cache, SkinElementPainter.Default, GetCaptionElement(info));
		}
		protected override void DrawCaptionBackground(GroupObjectInfoArgs info) {
			DrawCaptionSkinElement(info);
		}
	}

	public class SkinBorderPainter : BorderPainter {
		ISkinProvider provider;
		public SkinBorderPainter(ISkinProvider provider) { this.provider = provider; }
		public ISkinProvider Provider { get { return provider; } }
		protected virtual SkinElementInfo CreateInfo(ObjectInfoArgs e) {
			return new SkinElementInfo(CommonSkins.GetSkin(Provider)[CommonSkins.SkinGroupPanel]);
		}
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) { return e.Bounds; }
		public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) { return client; }
		public override void DrawObject(ObjectInfoArgs e) {
			SkinElementInfo ei = CreateInfo(e);
			ei.Bounds = e.Bounds;
			ObjectPainter.DrawObject(e.Cache, SkinElementPainter.Default, ei);
		}
	}
}
