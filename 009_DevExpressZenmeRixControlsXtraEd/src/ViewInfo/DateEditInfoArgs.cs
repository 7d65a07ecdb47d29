/*
 * Holds layout and hit-test state for a date edit calendar and forwards most display settings to
 * its Calendar. CalcElementSize measures the widest year and month title once, and Reset clears
 * those widths so they are measured again. FullHeaderWidth adds the two titles to four arrow
 * widths and the text indent. CalcHeaderInfo uses it to place the month arrows and title on the
 * left of Header and the year arrows and title on the right. GetHitInfo maps points to these
 * rectangles when the base hit test finds nothing.
 */
using System;
using System.Globalization;
using System.Drawing;
using DevExpress.ZenmeRix.Controls.Utils;
using DevExpress.ZenmeRix.Controls.XtraEditors.Calendar;
using DevExpress.ZenmeRix.Controls.XtraEditors.Controls;
using DevExpress.ZenmeRix.Controls.XtraEditors.Repository;
using DevExpress.ZenmeRix.Controls.Utils.Drawing;
using DevExpress.ZenmeRix.Controls.XtraEditors.Drawing;
using DevExpress.ZenmeRix.Controls.LookAndFeel;
namespace DevExpress.ZenmeRix.Controls.XtraEditors.ViewInfo {
	public class DateEditInfoArgs : CalendarObjectInfoArgs {
		public Rectangle DecMonth;
		public Rectangle IncMonth;
		public Rectangle DecYear;
		public Rectangle IncYear;
		public Rectangle EditMonth;
		public Rectangle EditYear;
		/// <summary>
		/// All four flags start true; when one is false, CalcHeaderInfo does not assign the
		/// matching rectangle, so it keeps its earlier value, Empty after construction.
		/// </summary>
		bool showDecMonth, showIncMonth, showDecYear, showIncYear;
		public int YearTitleWidth;
		public int MonthTitleWidth;
		bool addInactiveDates;
		public DateEditInfoArgs(DateEditCalendarBase calendar) : base(calendar) {
			DecMonth = IncMonth = DecYear = IncYear = EditMonth = EditYear = Rectangle.Empty;
			YearTitleWidth = MonthTitleWidth = 0;
			showDecMonth = showIncMonth = showDecYear = showIncYear = true;
			addInactiveDates = true;
		}
		public override UserLookAndFeel LookAndFeel { get { return Calendar.LookAndFeel; } }
		public override bool ShowWeekNumbers { get { return Calendar.ShowWeekNumbers; } }
		public override bool HighlightHolidays { get { return Calendar.HighlightHolidays; } }
		public override DateTime DateTime { get { return Calendar.DateTime; } }
		public override int UnderlineHeight { get { return Calendar.UnderlineHeight; } }
		public override int TextIndent { get { return Calendar.TextIndent; } }
		public override int TextWidthIndent { get { return Calendar.TextIndent; } }
		public override int TextHeightIndent { get { return Calendar.TextIndent; } }
		public override DateTimeFormatInfo DateFormat { get { return Calendar.DateFormat; } }
		public override DayOfWeek FirstDayOfWeek { get { return Calendar.FirstDayOfWeek; } }
		public override DateTime MinValue { get { return Calendar.MinValue; } }
		public override DateTime MaxValue { get { return Calendar.MaxValue; } }
		public bool ShowDecMonth { get { return showDecMonth; } set { showDecMonth = value; } }
		public bool ShowIncMonth { get { return showIncMonth; } set { showIncMonth = value; } }
		public bool ShowDecYear { get { return showDecYear; } set { showDecYear = value; } }
		public bool ShowIncYear { get { return showIncYear; } set { showIncYear = value; } }
		protected DevExpress.ZenmeRix.Controls.XtraEditors.IStyleController StyleController { 
			get { return OwnerEdit == null ? null : OwnerEdit.StyleController; }
		}
		protected internal bool AddInactiveDates { get { return addInactiveDates; } set { addInactiveDates = value; } }
		/// <summary>
		/// Null when the calendar is not a DateEditCalendar or its owner edit is not a DateEdit;
		/// StyleController is null in the same cases.
		/// </summary>
		protected DateEdit OwnerEdit {
			get {
				DateEditCalendar cal = Calendar as DateEditCalendar;
				if(cal != null) return cal.Properties.OwnerEdit as DateEdit;
				return null;
			}
		}
		/// <summary>
		/// After the base check passes, a date is kept if its month number matches CurrentMonth's
		/// or it falls outside StartDate..EndDate; only the month number is compared, not the year.
		/// </summary>
		protected override bool CanAddDate(DateTime date) {
			if(!base.CanAddDate(date)) return false;
			return date.Month == CurrentMonth.Month || date < Calendar.StartDate || date > Calendar.EndDate;
		}
		protected override bool IsDateActive(DayNumberCellInfo cell) {
			// With a single calendar, the days of the displayed month are active.
			if( Calendar.Calendars.Count == 1) {
				DateTime dt = cell.Date;
				// With one calendar shown and CurrentMonth in March 2024, a leading 28 Feb 2024
				// cell is inactive and 5 Mar 2024 is active.
				return dt.Year == CurrentMonth.Year && dt.Month == CurrentMonth.Month;
			}
			return base.IsDateActive(cell);
		}
		public override void Reset() {
			YearTitleWidth = MonthTitleWidth = 0;
			base.Reset();
		}
		protected override bool IsDateSelected(DayNumberCellInfo cell) {
			return Calendar.Selection.Contains(cell.Date);
		}
		public override CalendarHitInfo GetHitInfo(Point pt) {
			CalendarHitInfo info = base.GetHitInfo(pt);
			// Cell and other base hit types take priority; only an Undefined result is tested
			// against the header rectangles, in this order, and the first match wins.
			if(info.InfoType != CalendarHitInfoType.Undefined) return info;
			if(DecMonth.Contains(pt)) { info.InfoType = CalendarHitInfoType.DecMonth; return info; }
			if(EditMonth.Contains(pt)) { info.InfoType = CalendarHitInfoType.EditMonth; return info; }
			if(IncMonth.Contains(pt)) { info.InfoType = CalendarHitInfoType.IncMonth; return info; }
			if(DecYear.Contains(pt)) { info.InfoType = CalendarHitInfoType.DecYear; return info; }
			if(IncYear.Contains(pt)) { info.InfoType = CalendarHitInfoType.IncYear; return info; }
			return info;
		}
		
		public override void CombineHeaderAppearance(AppearanceObject main, AppearanceDefault appearanceDefault) {
			// When there is no StyleController, a null stands in for its drop-down header
			// appearance in the combine list.
			AppearanceHelper.Combine(HeaderAppearance, new AppearanceObject[] { main, StyleController == null ? null : StyleController.AppearanceDropDownHeader}, appearanceDefault);
		}
		public override void CombineCalendarAppearance(AppearanceObject main, AppearanceDefault appearanceDefault) {
			AppearanceHelper.Combine(CalendarAppearance, new AppearanceObject[] { main, StyleController == null ? null : StyleController.AppearanceDropDown}, appearanceDefault);
			// The combined result is passed on to SetCalendarAppearance.
			SetCalendarAppearance(CalendarAppearance);
		}
		public override Size MinClientSize {
			get { 
				Size res = base.MinClientSize;
				// Only the width is raised, so the whole header fits; the height stays the base
				// value.
				return new Size( Math.Max(res.Width, FullHeaderWidth), base.MinClientSize.Height); 
			}
		}
		/// <summary>
		/// The arrows are square, as wide as the header is high.
		/// </summary>
		public int ArrowWidth { get { return MinHeaderHeight; } }
		public virtual int FullHeaderWidth { get { 
				// With a year title of 40, a month title of 80, arrows of 20 and an indent of 4,
				// the total is 40 + 80 + 80 + 4 = 204.
				return YearTitleWidth + MonthTitleWidth + 4 * ArrowWidth + TextWidthIndent; } 
			}
		public override Rectangle MonthNumbersRect {
			get {
				Rectangle rect = base.MonthNumbersRect;
				// When the header is wider than the day area, the day area is shifted right by
				// half the difference: with a base width of 180 and a header width of 204, it
				// moves 12 pixels.
				if(base.MinClientSize.Width < FullHeaderWidth)
					rect.X = rect.X + (FullHeaderWidth - base.MinClientSize.Width) / 2;
				return rect;
			}
		}
		protected internal override void CalcElementSize() {
			base.CalcElementSize();
			int i;
			// Measures the year of DateTime.MaxValue formatted with DateFormat, plus 4 pixels of
			// padding; a zero width means it has not been measured yet.
			if(YearTitleWidth == 0) {
				YearTitleWidth = HeaderAppearance.CalcTextSize(Cache, DateTime.MaxValue.ToString("yyyy", DateFormat), 0).ToSize().Width + 4;
			}
			if(MonthTitleWidth == 0) {
				// Keeps the widest month name plus 4 pixels, so every month fits into EditMonth.
				for(i = 0; i < DateFormat.MonthNames.Length; i++)
					MonthTitleWidth = Math.Max(MonthTitleWidth, HeaderAppearance.CalcTextSize(this.Cache, DateFormat.MonthNames[i], 0).ToSize().Width + 4);
			}
		}
		protected override void CalcHeaderInfo() {
			base.CalcHeaderInfo();
			int delta, l;
			Rectangle arrowBounds;
			// The spare header width is split into thirds: with a Header width of 264 and a full
			// width of 204, delta is 20. It goes negative when the header is narrower.
			delta = (Header.Width - FullHeaderWidth) / 3;
			l = Header.X + delta;
			arrowBounds = Header;
			arrowBounds.Width = ArrowWidth;
			// The month group starts delta from the left edge; without DecMonth, EditMonth starts
			// right at Header.X + delta.
			if(ShowDecMonth) {
				DecMonth = arrowBounds;
				DecMonth.X += delta;
				l = DecMonth.Right;
			}
			EditMonth = new Rectangle(l, arrowBounds.Top, MonthTitleWidth, arrowBounds.Height);
			if(ShowIncMonth) {
				IncMonth = arrowBounds;
				IncMonth.X = EditMonth.Right;
				l = IncMonth.Right;
			}
			l += delta;
			// The year group is anchored to the right edge. With Header from 0 to 264, arrows of
			// 20, delta 20 and a year width of 40, IncYear is at 224, EditYear spans 184 to 224
			// and DecYear is at 164. EditYear keeps that place even when IncYear is hidden.
			if(ShowIncYear) {
				IncYear = arrowBounds;
				IncYear.X = Header.Right - ArrowWidth - delta;
			}
			l = Header.Right - ArrowWidth - delta;
			EditYear = new Rectangle(l - YearTitleWidth, arrowBounds.Top, YearTitleWidth, arrowBounds.Height);
			if(ShowDecYear) {
				DecYear = arrowBounds;
				DecYear.X = EditYear.Left - DecYear.Width;
			}
		}
		protected override System.Globalization.CalendarWeekRule GetWeekNumberRule() {
			// Any value other than Default is cast straight to CalendarWeekRule, so
			// WeekNumberRule's other values are expected to match that enum's numbers.
			if(Calendar.WeekNumberRule == WeekNumberRule.Default) return base.GetWeekNumberRule();
			return (CalendarWeekRule)Calendar.WeekNumberRule;
		}
		protected internal override Rectangle GetMonthFillRectangle() {
			return Calendar.GetMonthFillRectangle(this);
		}
	}
}
