// Base types of the DevExpress.ZenmeRix.Controls library that 009 and 015 derive from and call:
// the painter / info-args pair every control draws through, plain GDI+ painting.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.ZenmeRix.Controls.Utils;

namespace DevExpress.ZenmeRix.Controls.Utils.Drawing {
	[Flags]
	public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

	public class GraphicsCache : IDisposable {
		Graphics graphics;
		Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
		public GraphicsCache(Graphics graphics) { this.graphics = graphics; }
		public Graphics Graphics { get { return graphics; } }
		public Brush GetSolidBrush(Color color) {
			SolidBrush brush;
			if(!brushes.TryGetValue(color, out brush)) {
				brush = new SolidBrush(color);
				brushes[color] = brush;
			}
			return brush;
		}
		public void DrawRectangle(Pen pen, Rectangle r) {
			Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
		}
		public void Dispose() {
			foreach(SolidBrush b in brushes.Values) b.Dispose();
			brushes.Clear();
		}
	}

	// Graphics for measuring outside a paint: a 1x1 bitmap when no graphics is given.
	public class GraphicsInfo {
		Bitmap bitmap;
		Graphics graphics;
		GraphicsCache cache;
		public void AddGraphics(Graphics g) {
			if(g == null) {
				bitmap = new Bitmap(1, 1);
				g = Graphics.FromImage(bitmap);
			}
			graphics = g;
			cache = new GraphicsCache(g);
		}
		public Graphics Graphics { get { return graphics; } }
		public GraphicsCache Cache { get { return cache; } }
		public void ReleaseGraphics() {
			if(cache != null) cache.Dispose();
			if(bitmap != null) {
				graphics.Dispose();
				bitmap.Dispose();
			}
			cache = null; graphics = null; bitmap = null;
		}
	}

	public class XPaint {
		public virtual void DrawImage(Graphics g, Image image, Rectangle dest, Rectangle src, bool enabled) {
			if(image == null) return;
			if(enabled) g.DrawImage(image, dest, src, GraphicsUnit.Pixel);
			else ControlPaint.DrawImageDisabled(g, image, dest.X, dest.Y, Color.Empty);
		}
	}

	public class ObjectInfoArgs {
		static XPaint paint = new XPaint();
		GraphicsCache cache;
		Rectangle bounds;
		ObjectState state;
		public ObjectInfoArgs() : this(null, Rectangle.Empty, ObjectState.Normal) { }
		public ObjectInfoArgs(GraphicsCache cache, Rectangle bounds, ObjectState state) {
			this.cache = cache;
			this.bounds = bounds;
			this.state = state;
		}
		public GraphicsCache Cache { get { return cache; } set { cache = value; } }
		public Rectangle Bounds { get { return bounds; } set { bounds = value; } }
		public ObjectState State { get { return state; } set { state = value; } }
		public Graphics Graphics { get { return cache == null ? null : cache.Graphics; } }
		public XPaint Paint { get { return paint; } }
	}

	public class StyleObjectInfoArgs : ObjectInfoArgs {
		AppearanceObject appearance;
		public StyleObjectInfoArgs() { }
		public StyleObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, ObjectState state) : base(cache, bounds, state) {
			this.appearance = appearance;
		}
		public AppearanceObject Appearance { get { return appearance; } set { appearance = value; } }
	}

	public class BorderObjectInfoArgs : StyleObjectInfoArgs {
		public BorderObjectInfoArgs(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, ObjectState state) : base(cache, bounds, appearance, state) { }
	}

	public class ObjectPainter {
		public virtual void DrawObject(ObjectInfoArgs e) { }
		public virtual Rectangle GetObjectClientRectangle(ObjectInfoArgs e) { return e.Bounds; }
		public virtual Rectangle CalcObjectMinBounds(ObjectInfoArgs e) { return Rectangle.Empty; }
		public virtual Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) { return client; }
		public static Rectangle CalcBoundsByClientRectangle(Graphics g, ObjectPainter painter, ObjectInfoArgs e, Rectangle client) {
			GraphicsCache old = e.Cache;
			GraphicsCache cache = new GraphicsCache(g);
			e.Cache = cache;
			try {
				return painter.CalcBoundsByClientRectangle(e, client);
			}
			finally {
				e.Cache = old;
				cache.Dispose();
			}
		}
		public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e) {
			GraphicsCache old = e.Cache;
			e.Cache = cache;
			try {
				painter.DrawObject(e);
			}
			finally {
				e.Cache = old;
			}
		}
	}

	// A one-pixel flat frame.
	public class BorderPainter : ObjectPainter {
		public BorderPainter() { }
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) {
			Rectangle r = e.Bounds;
			r.Inflate(-1, -1);
			return r;
		}
		public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) {
			Rectangle r = client;
			r.Inflate(1, 1);
			return r;
		}
		public override void DrawObject(ObjectInfoArgs e) {
			using(Pen pen = new Pen(SystemColors.ControlDark))
				e.Cache.DrawRectangle(pen, e.Bounds);
		}
	}

	public class EmptyBorderPainter : BorderPainter {
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) { return e.Bounds; }
		public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) { return client; }
		public override void DrawObject(ObjectInfoArgs e) { }
	}

	public class FlatSortedShapeObjectPainter : ObjectPainter {
		public FlatSortedShapeObjectPainter() { }
	}

	public class OpenCloseButtonInfoArgs : ObjectInfoArgs {
		bool opened;
		public bool Opened { get { return opened; } set { opened = value; } }
	}

	public class SizeGripObjectInfoArgs : ObjectInfoArgs { }

	public class SizeGripObjectPainter : ObjectPainter {
		public override void DrawObject(ObjectInfoArgs e) {
			DrawGrip((SizeGripObjectInfoArgs)e, SystemColors.Control, e.Graphics, e.Bounds);
		}
		protected virtual void DrawGrip(SizeGripObjectInfoArgs ee, Color backColor, Graphics g, Rectangle bounds) {
			ControlPaint.DrawSizeGrip(g, backColor, bounds);
		}
	}

	public class ProgressBarObjectInfoArgs : StyleObjectInfoArgs {
		bool isVertical;
		float percent;
		public bool IsVertical { get { return isVertical; } set { isVertical = value; } }
		public float Percent { get { return percent; } set { percent = value; } }
	}

	public class MarqueeProgressBarObjectInfoArgs : ProgressBarObjectInfoArgs {
		int marqueePosition, marqueeWidth = 20;
		public int MarqueePosition { get { return marqueePosition; } set { marqueePosition = value; } }
		public int MarqueeWidth { get { return marqueeWidth; } set { marqueeWidth = value; } }
	}

	public class ProgressBarObjectPainter : ObjectPainter {
		protected virtual bool AllowBroken { get { return true; } }
		public override void DrawObject(ObjectInfoArgs e) {
			ProgressBarObjectInfoArgs ee = (ProgressBarObjectInfoArgs)e;
			Rectangle pb = CalcProgressBounds(ee);
			if(pb.Width <= 0 || pb.Height <= 0) return;
			if(AllowBroken) DrawBroken(ee, pb);
			else DrawSolid(ee, pb);
		}
		protected virtual Rectangle CalcProgressBounds(ProgressBarObjectInfoArgs e) {
			Rectangle r = e.Bounds;
			float p = Math.Max(0f, Math.Min(100f, e.Percent)) / 100f;
			if(e.IsVertical) {
				int h = (int)(r.Height * p);
				return new Rectangle(r.X, r.Bottom - h, r.Width, h);
			}
			return new Rectangle(r.X, r.Y, (int)(r.Width * p), r.Height);
		}
		protected Rectangle CalcMarqueProgressBounds(MarqueeProgressBarObjectInfoArgs e) {
			Rectangle r = e.Bounds;
			if(e.IsVertical) return Rectangle.Intersect(r, new Rectangle(r.X, r.Y + e.MarqueePosition, r.Width, e.MarqueeWidth));
			return Rectangle.Intersect(r, new Rectangle(r.X + e.MarqueePosition, r.Y, e.MarqueeWidth, r.Height));
		}
		protected virtual int GetChunkSize(ProgressBarObjectInfoArgs e) { return 8; }
		protected virtual void DrawSolid(ProgressBarObjectInfoArgs e, Rectangle pb) {
			e.Graphics.FillRectangle(e.Cache.GetSolidBrush(SystemColors.Highlight), pb);
		}
		protected virtual void DrawBroken(ProgressBarObjectInfoArgs e, Rectangle pb) {
			int chunk = Math.Max(2, GetChunkSize(e));
			Brush brush = e.Cache.GetSolidBrush(SystemColors.Highlight);
			if(e.IsVertical) {
				for(int y = pb.Bottom - chunk; y > pb.Top - chunk; y -= chunk + 2)
					e.Graphics.FillRectangle(brush, Rectangle.Intersect(pb, new Rectangle(pb.X, y, pb.Width, chunk)));
			}
			else {
				for(int x = pb.X; x < pb.Right; x += chunk + 2)
					e.Graphics.FillRectangle(brush, Rectangle.Intersect(pb, new Rectangle(x, pb.Y, chunk, pb.Height)));
			}
		}
	}

	public enum XPTabPageLocation { Top, Bottom, Left, Right }
	public enum XPTabPagePosition { Default, Center, Left, Right, Single }
}
