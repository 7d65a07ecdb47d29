// Base types of the DevExpress.ZenmeRix.Controls library that 009 and 015 call: skins and look and
// feel. The one skin here is plain: its elements carry system colours and no images, so a skin
// element draws nothing of its own.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.ZenmeRix.Controls.Utils.Drawing;

namespace DevExpress.ZenmeRix.Controls.Skins {
	public interface ISkinProvider { }

	public class SkinColor {
		Color foreColor = SystemColors.ControlText, backColor = SystemColors.Control;
		public Color GetForeColor() { return foreColor; }
		public Color GetBackColor() { return backColor; }
	}

	public class SkinElement {
		SkinColor color = new SkinColor();
		public SkinColor Color { get { return color; } }
	}

	public class Skin {
		Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
		public Skin(params string[] elementNames) {
			foreach(string name in elementNames) elements[name] = new SkinElement();
		}
		public SkinElement this[string name] {
			get {
				SkinElement res;
				return elements.TryGetValue(name, out res) ? res : null;
			}
		}
	}

	public class SkinElementInfo : ObjectInfoArgs {
		SkinElement element;
		int imageIndex;
		ImageAttributes attributes;
		public SkinElementInfo(SkinElement element) : this(element, Rectangle.Empty) { }
		public SkinElementInfo(SkinElement element, Rectangle bounds) : base(null, bounds, ObjectState.Normal) {
			this.element = element;
		}
		public SkinElement Element { get { return element; } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; } }
		public ImageAttributes Attributes { get { return attributes; } set { attributes = value; } }
	}

	// Skin elements have no images and no margins here.
	public class SkinElementPainter : ObjectPainter {
		static SkinElementPainter defaultPainter = new SkinElementPainter();
		public static SkinElementPainter Default { get { return defaultPainter; } }
	}

	public static class CommonSkins {
		public const string SkinButton = "Button", SkinGroupPanel = "GroupPanel", SkinGroupPanelTop = "GroupPanelTop",
			SkinGroupPanelLeft = "GroupPanelLeft", SkinGroupPanelRight = "GroupPanelRight", SkinGroupPanelBottom = "GroupPanelBottom",
			SkinGroupPanelCaptionTop = "GroupPanelCaptionTop", SkinGroupPanelNoBorder = "GroupPanelNoBorder";
		static Skin skin = new Skin(SkinButton, SkinGroupPanel, SkinGroupPanelTop, SkinGroupPanelLeft, SkinGroupPanelRight,
			SkinGroupPanelBottom, SkinGroupPanelCaptionTop, SkinGroupPanelNoBorder);
		public static Skin GetSkin(ISkinProvider provider) { return skin; }
	}

	public static class EditorsSkins {
		public const string SkinEditorButton = "EditorButton";
		static Skin skin = new Skin(SkinEditorButton);
		public static Skin GetSkin(ISkinProvider provider) { return skin; }
	}

	public static class GridSkins {
		public const string SkinCardCaption = "CardCaption", SkinCardCaptionSelected = "CardCaptionSelected",
			SkinCardOpenButton = "CardOpenButton", SkinCardCloseButton = "CardCloseButton";
		static Skin skin = new Skin(SkinCardCaption, SkinCardCaptionSelected, SkinCardOpenButton, SkinCardCloseButton);
		public static Skin GetSkin(ISkinProvider provider) { return skin; }
	}
}

namespace DevExpress.ZenmeRix.Controls.LookAndFeel {
	// A control's look and feel follows its parent's; the topmost one is the active one.
	public class UserLookAndFeel : DevExpress.ZenmeRix.Controls.Skins.ISkinProvider {
		UserLookAndFeel parentLookAndFeel;
		public UserLookAndFeel ParentLookAndFeel { get { return parentLookAndFeel; } set { parentLookAndFeel = value; } }
		public UserLookAndFeel ActiveLookAndFeel { get { return ParentLookAndFeel == null ? this : ParentLookAndFeel.ActiveLookAndFeel; } }
	}
}
