/*
 * Holds display settings for tympanograms. These are colors for the shadow curve, background
 * gradient and normal box, one color each for the left and right ipsi and contra reflexes,
 * visibility and compression switches, and Jerger background color, transparency and font color.
 * All defaults come from field initializers, so every new instance starts with the same values.
 * Each property is a plain get and set over its own field, with no validation. ToString summarizes
 * only part of these settings.
 */
using System.Drawing;

namespace AudioConsole.BusinessLogic.Concepts
{
	public class TympanogramLayout
	{
		/// <summary>
		/// Each color is parsed from an HTML hex string by ColorTranslator.FromHtml whenever an
		/// instance is created. Color is a value type, so a setter replaces the stored value
		/// outright.
		/// </summary>
		private Color		_shadowTympanogramColor		= System.Drawing.ColorTranslator.FromHtml( "#CDCDCD" );
		private Color		_backgroundGradiantColor	= System.Drawing.ColorTranslator.FromHtml( "#F5F5DC" );
		private Color		_normalBoxColor				= System.Drawing.ColorTranslator.FromHtml( "#FFFFFF" );
		private Color		_leftIpsiReflexColor		= System.Drawing.ColorTranslator.FromHtml( "#0000FF" );
		private Color		_rightIpsiReflexColor		= System.Drawing.ColorTranslator.FromHtml( "#FF0000" );
		private Color		_leftContraReflexColor		= System.Drawing.ColorTranslator.FromHtml( "#8ED9E7" );
		private Color		_rightContraReflexColor		= System.Drawing.ColorTranslator.FromHtml( "#E68EE7" );

		/// <summary>
		/// Thresholds, the normal box and air data start shown, while compression and Jerger start
		/// off.
		/// </summary>
		private bool		_showThresholds				= true;
		private bool		_showNormalBox             	= true;
		private bool		_showAirData				= true;
		private bool		_compressTympanograms		= false;
		private bool		_showJerger					= false;

		private Color		_jergerBackgroundColor		= System.Drawing.ColorTranslator.FromHtml( "#008B8B" );
		/// <summary>
		/// A plain int whose setter accepts any value with no range check.
		/// </summary>
		private int			_jergerBackgroundTransparent = 50;
		private Color		_jergerFontColor			= System.Drawing.ColorTranslator.FromHtml( "#000000" );

		/// <summary>
		/// Does no work; the field initializers have already run by the time the body starts.
		/// </summary>
		public TympanogramLayout()
		{
			
		}

		public Color ShadowTympanogramColor
		{
			get
			{
				return this._shadowTympanogramColor;
			}
			set
			{
				this._shadowTympanogramColor = value;
			}
		}

		public Color BackgroundGradiantColor
		{
			get
			{
				return this._backgroundGradiantColor;
			}
			set
			{
				this._backgroundGradiantColor = value;
			}
		}

		public Color NormalBoxColor
		{
			get
			{
				return this._normalBoxColor;
			}
			set
			{
				this._normalBoxColor = value;
			}
		}

		public Color LeftIpsiReflexColor
		{
			get
			{
				return this._leftIpsiReflexColor;
			}
			set
			{
				this._leftIpsiReflexColor = value;
			}
		}

		public Color RightIpsiReflexColor
		{
			get
			{
				return this._rightIpsiReflexColor;
			}
			set
			{
				this._rightIpsiReflexColor = value;
			}
		}

		public Color LeftContraReflexColor
		{
			get
			{
				return this._leftContraReflexColor;
			}
			set
			{
				this._leftContraReflexColor = value;
			}
		}

		public Color RightContraReflexColor
		{
			get
			{
				return this._rightContraReflexColor;
			}
			set
			{
				this._rightContraReflexColor = value;
			}
		}

		public bool ShowNormalBox
		{
			get
			{
				return this._showNormalBox;
			}
			set
			{
				this._showNormalBox = value;
			}
		}

		public bool ShowThresholds
		{
			get
			{
				return this._showThresholds;
			}
			set
			{
				this._showThresholds = value;
			}
		}

		public bool ShowAirData
		{
			get
			{
				return this._showAirData;
			}
			set
			{
				this._showAirData = value;
			}
		}

		public bool CompressTympanograms
		{
			get
			{
				return this._compressTympanograms;
			}
			set
			{
				this._compressTympanograms = value;
			}
		}

		/// <summary>
		/// Only a flag; the three Jerger properties below keep their values whether it is true or
		/// false.
		/// </summary>
		public bool ShowJerger
		{
			get
			{
				return this._showJerger;
			}
			set
			{
				this._showJerger = value;
			}
		}

		public Color JergerBackgroundColor
		{
			get
			{
				return this._jergerBackgroundColor;
			}
			set
			{
				this._jergerBackgroundColor = value;
			}
		}

		public int JergerBackgroundTransparent
		{
			get
			{
				return this._jergerBackgroundTransparent;
			}
			set
			{
				this._jergerBackgroundTransparent = value;
			}
		}

		public Color JergerFontColor
		{
			get
			{
				return this._jergerFontColor;
			}
			set
			{
				this._jergerFontColor = value;
			}
		}

		/// <summary>
		/// Lists three colors and three flags, and prints each color through Color.ToString. The
		/// reflex colors, CompressTympanograms and the Jerger settings are omitted, and the normal
		/// box color appears under the NormalBoxLayout label.
		/// </summary>
		public override string ToString()
		{
			return string.Format("TympanogramLayout: ShadowTympanogramColor: {0}, BackgroundGradiantColor : {1}, NormalBoxLayout : {2}, ShowNormalBox : {3}, ShowAirData : {4}, ShowThresholds : {5}", this._shadowTympanogramColor, this._backgroundGradiantColor, this._normalBoxColor, this._showNormalBox, this._showAirData, this._showThresholds);
		}
	}
}
