// Base types of the DevExpress.ZenmeRix.Controls library that 009 derives from and calls: the
// layout of one month (header, day names, a grid of six weeks of day cells) and its hit test.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using DevExpress.ZenmeRix.Controls.LookAndFeel;
using DevExpress.ZenmeRix.Controls.Utils;
using DevExpress.ZenmeRix.Controls.Utils.Drawing;

namespace DevExpress.ZenmeRix.Controls.XtraEditors.Calendar {
	public enum CalendarHitInfoType { Undefined, MonthNumber, DecMonth, EditMonth, IncMonth, DecYear, IncYear }
	public enum DateEditCalendarViewType { MonthInfo, YearInfo, YearsGroupInfo }
	// Apart from Default, the values equal those of System.Globalization.CalendarWeekRule.
	public enum WeekNumberRule { Default = -1, FirstDay = 0, FirstFullWeek = 1, FirstFourDayWeek = 2 }

	public class CalendarHitInfo {
		Point hitPoint;
		CalendarHitInfoType infoType = CalendarHitInfoType.Undefined;
		DayNumberCellInfo cell;
		public CalendarHitInfo(Point hitPoint) { this.hitPoint = hitPoint; }
		public Point HitPoint { get { return hitPoint; } }
		public CalendarHitInfoType InfoType { get { return infoType; } set { infoType = value; } }
		public DayNumberCellInfo Cell { get { return cell; } set { cell = value; } }
		public DateTime HitDate { get { return cell == null ? DateTime.MinValue : cell.Date; } }
	}

	public class DayNumberCellInfo : ObjectInfoArgs {
		DateTime date;
		bool isActive, selected, today;
		string text;
		Rectangle textBounds;
		AppearanceObject appearance;
		public DayNumberCellInfo(DateTime date) {
			this.date = date;
			this.text = date.Day.ToString();
		}
		public DateTime Date { get { return date; } }
		public bool IsActive { get { return isActive; } set { isActive = value; } }
		public bool Selected { get { return selected; } set { selected = value; } }
		public bool Today { get { return today; } set { today = value; } }
		public string Text { get { return text; } set { text = value; } }
		public Rectangle TextBounds { get { return textBounds; } set { textBounds = value; } }
		public AppearanceObject Appearance { get { return appearance; } }
		public void SetAppearance(AppearanceObject appearance) { this.appearance = appearance; }
	}

	public class CustomDrawDayNumberCellEventArgs : EventArgs {
		GraphicsCache cache;
		Rectangle bounds;
		AppearanceObject style;
		DateTime date;
		bool isActive, selected, handled;
		public CustomDrawDayNumberCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject style, DateTime date, bool isActive, bool selected) {
			this.cache = cache;
			this.bounds = bounds;
			this.style = style;
			this.date = date;
			this.isActive = isActive;
			this.selected = selected;
		}
		public GraphicsCache Cache { get { return cache; } }
		public Graphics Graphics { get { return cache == null ? null : cache.Graphics; } }
		public Rectangle Bounds { get { return bounds; } }
		public AppearanceObject Style { get { return style; } }
		public DateTime Date { get { return date; } }
		public bool IsActive { get { return isActive; } }
		public bool Selected { get { return selected; } }
		public bool Handled { get { return handled; } set { handled = value; } }
	}
	public delegate void CustomDrawDayNumberCellEventHandler(object sender, CustomDrawDayNumberCellEventArgs e);

	public abstract class CalendarObjectInfoArgs : ObjectInfoArgs {
		DateEditCalendarBase calendar;
		DateTime currentMonth;
		AppearanceObject headerAppearance = new AppearanceObject(), calendarAppearance = new AppearanceObject(), cellAppearance;
		int minHeaderHeight, dayNamesHeight, weekNumberWidth;
		Size cellSize;
		Rectangle contentBounds, header;
		List<DayNumberCellInfo> dayCells = new List<DayNumberCellInfo>();
		List<KeyValuePair<Rectangle, string>> dayNames = new List<KeyValuePair<Rectangle, string>>();
		List<KeyValuePair<Rectangle, string>> weekNumbers = new List<KeyValuePair<Rectangle, string>>();

		protected CalendarObjectInfoArgs(DateEditCalendarBase calendar) { this.calendar = calendar; }
		public DateEditCalendarBase Calendar { get { return calendar; } }
		public static DateTime GetFirstMonthDate(DateTime date) { return new DateTime(date.Year, date.Month, 1); }
		public DateTime CurrentMonth { get { return currentMonth; } set { currentMonth = GetFirstMonthDate(value); } }
		public AppearanceObject HeaderAppearance { get { return headerAppearance; } }
		public AppearanceObject CalendarAppearance { get { return calendarAppearance; } }
		protected void SetCalendarAppearance(AppearanceObject appearance) {
			cellAppearance = appearance;
			foreach(DayNumberCellInfo cell in dayCells) cell.SetAppearance(appearance);
		}
		public int MinHeaderHeight { get { return minHeaderHeight; } }
		public Rectangle Header { get { return header; } }
		public Rectangle ContentBounds { get { return contentBounds; } }
		public IList<DayNumberCellInfo> DayCells { get { return dayCells; } }
		public IList<KeyValuePair<Rectangle, string>> DayNames { get { return dayNames; } }
		public IList<KeyValuePair<Rectangle, string>> WeekNumbers { get { return weekNumbers; } }

		public abstract UserLookAndFeel LookAndFeel { get; }
		public abstract bool ShowWeekNumbers { get; }
		public abstract bool HighlightHolidays { get; }
		public abstract DateTime DateTime { get; }
		public abstract int UnderlineHeight { get; }
		public abstract int TextIndent { get; }
		public abstract int TextWidthIndent { get; }
		public abstract int TextHeightIndent { get; }
		public abstract DateTimeFormatInfo DateFormat { get; }
		public abstract DayOfWeek FirstDayOfWeek { get; }
		public abstract DateTime MinValue { get; }
		public abstract DateTime MaxValue { get; }
		public abstract void CombineHeaderAppearance(AppearanceObject main, AppearanceDefault appearanceDefault);
		public abstract void CombineCalendarAppearance(AppearanceObject main, AppearanceDefault appearanceDefault);
		protected abstract bool IsDateSelected(DayNumberCellInfo cell);
		protected internal abstract Rectangle GetMonthFillRectangle();

		protected virtual bool CanAddDate(DateTime date) {
			return date >= MinValue.Date && date <= MaxValue;
		}
		protected virtual bool IsDateActive(DayNumberCellInfo cell) {
			return cell.Date.Year == CurrentMonth.Year && cell.Date.Month == CurrentMonth.Month;
		}
		public virtual void Reset() {
			dayCells.Clear();
			dayNames.Clear();
			weekNumbers.Clear();
			header = contentBounds = Rectangle.Empty;
		}
		public virtual CalendarHitInfo GetHitInfo(Point pt) {
			CalendarHitInfo info = new CalendarHitInfo(pt);
			foreach(DayNumberCellInfo cell in dayCells) {
				if(cell.Bounds.Contains(pt)) {
					info.InfoType = CalendarHitInfoType.MonthNumber;
					info.Cell = cell;
					break;
				}
			}
			return info;
		}
		public virtual Size MinClientSize {
			get {
				return new Size(weekNumberWidth + 7 * cellSize.Width + 2 * TextIndent,
					MinHeaderHeight + dayNamesHeight + 6 * cellSize.Height + 2 * TextIndent);
			}
		}
		public virtual Rectangle MonthNumbersRect {
			get {
				return new Rectangle(contentBounds.X + TextIndent + weekNumberWidth, Header.Bottom + dayNamesHeight + TextIndent,
					7 * cellSize.Width, 6 * cellSize.Height);
			}
		}
		protected internal virtual void CalcElementSize() {
			Size ds = Size.Ceiling(CalendarAppearance.CalcTextSize(Cache, "00", 0));
			foreach(string name in DateFormat.AbbreviatedDayNames)
				ds.Width = Math.Max(ds.Width, Size.Ceiling(CalendarAppearance.CalcTextSize(Cache, name, 0)).Width);
			int h = ds.Height + 2 * TextHeightIndent;
			cellSize = new Size(Math.Max(ds.Width + 2 * TextWidthIndent + 2, h), h);
			dayNamesHeight = cellSize.Height + UnderlineHeight;
			weekNumberWidth = ShowWeekNumbers ? cellSize.Width : 0;
			minHeaderHeight = Size.Ceiling(HeaderAppearance.CalcTextSize(Cache, "Wg", 0)).Height + 2 * TextHeightIndent + 2;
		}
		protected virtual void CalcHeaderInfo() {
			header = new Rectangle(contentBounds.X, contentBounds.Y, contentBounds.Width, MinHeaderHeight);
		}
		protected virtual CalendarWeekRule GetWeekNumberRule() { return DateFormat.CalendarWeekRule; }

		// Lays out the month CurrentMonth inside bounds; needs Cache for measuring.
		public virtual void CalcViewInfo(Rectangle bounds) {
			Reset();
			Bounds = bounds;
			CalcElementSize();
			Size min = MinClientSize;
			contentBounds = new Rectangle(bounds.X + Math.Max(0, (bounds.Width - min.Width) / 2), bounds.Y, min.Width, min.Height);
			CalcHeaderInfo();
			Rectangle mr = MonthNumbersRect;
			int offset = ((int)CurrentMonth.DayOfWeek - (int)FirstDayOfWeek + 7) % 7;
			DateTime start = CurrentMonth.AddDays(-offset);
			for(int col = 0; col < 7; col++) {
				Rectangle r = new Rectangle(mr.X + col * cellSize.Width, Header.Bottom, cellSize.Width, dayNamesHeight - UnderlineHeight);
				dayNames.Add(new KeyValuePair<Rectangle, string>(r, DateFormat.AbbreviatedDayNames[((int)FirstDayOfWeek + col) % 7]));
			}
			for(int i = 0; i < 42; i++) {
				DateTime date = start.AddDays(i);
				Rectangle r = new Rectangle(mr.X + (i % 7) * cellSize.Width, mr.Y + (i / 7) * cellSize.Height, cellSize.Width, cellSize.Height);
				if(i % 7 == 0 && ShowWeekNumbers) {
					int week = DateFormat.Calendar.GetWeekOfYear(date, GetWeekNumberRule(), FirstDayOfWeek);
					weekNumbers.Add(new KeyValuePair<Rectangle, string>(new Rectangle(mr.X - weekNumberWidth, r.Y, weekNumberWidth, r.Height), week.ToString()));
				}
				if(!CanAddDate(date)) continue;
				DayNumberCellInfo cell = new DayNumberCellInfo(date);
				cell.Bounds = r;
				cell.TextBounds = r;
				cell.Today = date == DateTime.Today;
				cell.SetAppearance(cellAppearance ?? CalendarAppearance);
				cell.IsActive = IsDateActive(cell);
				cell.Selected = IsDateSelected(cell);
				dayCells.Add(cell);
			}
		}
	}
}
