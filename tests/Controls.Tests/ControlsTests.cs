/*
 * Checks a group box control's layout and painting, and a date-edit calendar's month paging, day
 * choice and clearing. The group tests add a fill-docked panel, force layout, and compare its
 * bounds and the rendered pixels with the caption and text rectangles from the control's ViewInfo.
 * The calendar tests use a nested subclass that exposes protected state, clicks the centre of
 * ViewInfo rectangles and counts Commit events. Each calendar test calls ResetState first.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ZenmeRix.Controls.XtraEditors;
using DevExpress.ZenmeRix.Controls.XtraEditors.Calendar;
using DevExpress.ZenmeRix.Controls.XtraEditors.Controls;
using DevExpress.ZenmeRix.Controls.XtraEditors.Repository;
using DevExpress.ZenmeRix.Controls.XtraEditors.ViewInfo;
using Xunit;

namespace Controls.Tests {
	public class GroupControlTests {
		[Fact]
		public void DrawsCaptionAndBorderAndPlacesChildInClientArea() {
			using(GroupControl group = new GroupControl { Text = "Dates", Size = new Size(200, 150) }) {
				Panel child = new Panel { Dock = DockStyle.Fill };
				group.Controls.Add(child);
				group.PerformLayout();
				Rectangle caption = group.ViewInfo.CaptionBounds;
				Assert.True(caption.Height > 10);
				// The child gets the 200x150 control minus a one-pixel line on each side and the
				// caption strip. So x is 1 and the width is 198. The top is one below the caption,
				// and the height is 149 minus that top, written here as 150 - caption.Bottom - 2.
				Assert.Equal(new Rectangle(1, caption.Bottom + 1, 198, 150 - caption.Bottom - 2), child.Bounds);
				using(Bitmap bmp = new Bitmap(200, 150)) {
					group.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 150));
					int border = SystemColors.ControlDark.ToArgb();
					// The left, right and bottom edges, plus the line under the caption, must all
					// be in the ControlDark system colour.
					Assert.Equal(border, bmp.GetPixel(0, 100).ToArgb());
					Assert.Equal(border, bmp.GetPixel(199, 100).ToArgb());
					Assert.Equal(border, bmp.GetPixel(100, 149).ToArgb());
					Assert.Equal(border, bmp.GetPixel(150, caption.Bottom).ToArgb());
					Rectangle text = group.ViewInfo.TextBounds;
					// The caption background is sampled just inside the right end of the text
					// rectangle. Any pixel in the first 40 columns of that rectangle that differs
					// from it counts as ink.
					int captionBack = bmp.GetPixel(text.Right - 2, text.Y + 1).ToArgb(), inked = 0;
					for(int x = text.X; x < text.X + 40; x++)
						for(int y = text.Y; y < text.Bottom; y++)
							if(bmp.GetPixel(x, y).ToArgb() != captionBack) inked++;
					Assert.True(inked > 20, "caption text drawn");
				}
			}
		}

		[Fact]
		public void NoBorderHidesCaptionAndGivesTheWholeArea() {
			using(GroupControl group = new GroupControl { Text = "Dates", Size = new Size(200, 150), BorderStyle = BorderStyles.NoBorder }) {
				Panel child = new Panel { Dock = DockStyle.Fill };
				group.Controls.Add(child);
				group.PerformLayout();
				// With NoBorder there is neither border nor caption strip, so the docked child
				// fills all 200x150 from the origin.
				Assert.Equal(new Rectangle(0, 0, 200, 150), child.Bounds);
			}
		}
	}

	public class DateEditCalendarTests {
		/// <summary>
		/// Exposes the protected ViewInfo and EditDate and calls the protected mouse-down and
		/// clear-button handlers directly.
		/// </summary>
		class TestCalendar : DateEditCalendar {
			public int Commits;
			public TestCalendar() : base(new RepositoryItemDateEdit(), null) {
				Size = new Size(260, 260);
				// Counts each Commit so a test can check that one click raised exactly one.
				Commit += (s, e) => Commits++;
			}
			public DateEditInfoArgs Info { get { return ViewInfo; } }
			public object Edited { get { return EditDate; } }
			public void ClickAt(Rectangle r) {
				// Aims at the rectangle's centre. A cell at (40, 60) sized 30x20 is clicked at
				// (55, 70).
				Point p = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
			}
			public void ClickClear() { OnClearButtonClick(ClearButton, EventArgs.Empty); }
			/// <summary>
			/// Single throws unless the grid holds the date exactly once, so each lookup also
			/// checks that.
			/// </summary>
			public DayNumberCellInfo Cell(DateTime d) { return Info.DayCells.Single(c => c.Date == d); }
		}

		[Fact]
		public void ShowsTheMonthOfItsDate() {
			using(TestCalendar cal = new TestCalendar()) {
				// The second argument picks the shown month: StartDate becomes its first day.
				cal.ResetState(null, new DateTime(2026, 3, 15));
				Assert.Equal(new DateTime(2026, 3, 1), cal.StartDate);
				DateTime[] march = cal.Info.DayCells.Where(c => c.Date.Month == 3).Select(c => c.Date).ToArray();
				Assert.Equal(Enumerable.Range(1, 31).Select(d => new DateTime(2026, 3, d)), march);
				Assert.True(cal.Cell(new DateTime(2026, 3, 15)).Selected);
				// The grid may open with trailing February days, so only an upper bound is put on
				// its first cell.
				Assert.True(cal.Info.DayCells.First().Date <= new DateTime(2026, 3, 1));
				// The paging buttons flank the month caption: decrement ends at or left of it,
				// increment starts right of it.
				Assert.True(cal.Info.IncMonth.Left > cal.Info.EditMonth.Left && cal.Info.DecMonth.Right <= cal.Info.EditMonth.Left);
			}
		}

		[Fact]
		public void MovesToNextAndPreviousMonth() {
			using(TestCalendar cal = new TestCalendar()) {
				cal.ResetState(null, new DateTime(2026, 3, 15));
				cal.ClickAt(cal.Info.IncMonth);
				Assert.Equal(new DateTime(2026, 4, 1), cal.StartDate);
				// April has 30 days. March days still shown in the grid are not active.
				Assert.Equal(30, cal.Info.DayCells.Count(c => c.Date.Month == 4 && c.IsActive));
				Assert.False(cal.Cell(new DateTime(2026, 3, 31)).IsActive);
				cal.ClickAt(cal.Info.DecMonth);
				cal.ClickAt(cal.Info.DecMonth);
				Assert.Equal(new DateTime(2026, 2, 1), cal.StartDate);
				Assert.Equal(28, cal.Info.DayCells.Count(c => c.Date.Month == 2 && c.IsActive));
				// Two steps back from April reach February 2026, with 28 days, and DateTime keeps
				// day 15 in the new month.
				Assert.Equal(new DateTime(2026, 2, 15), cal.DateTime);
			}
		}

		[Fact]
		public void ShownMonthIsActiveWhenItIsNotTheDatesMonth() {
			using(TestCalendar cal = new TestCalendar()) {
				cal.ResetState(null, new DateTime(2026, 3, 15));
				// Setting StartDate directly, without a click, must still activate April's days
				// although the date stays in March.
				cal.StartDate = new DateTime(2026, 4, 1);
				Assert.Equal(30, cal.Info.DayCells.Count(c => c.Date.Month == 4 && c.IsActive));
				Assert.False(cal.Cell(new DateTime(2026, 3, 31)).IsActive);
			}
		}

		[Fact]
		public void ChosenDayBecomesItsDate() {
			using(TestCalendar cal = new TestCalendar()) {
				cal.ResetState(null, new DateTime(2026, 3, 15));
				cal.ClickAt(cal.Cell(new DateTime(2026, 3, 20)).Bounds);
				Assert.Equal(new DateTime(2026, 3, 20), cal.DateTime);
				Assert.Equal(new DateTime(2026, 3, 20), cal.Edited);
				Assert.True(cal.Cell(new DateTime(2026, 3, 20)).Selected);
				// One day click raises Commit once and stores the day both as DateTime and as the
				// edited value.
				Assert.Equal(1, cal.Commits);
				Assert.False(cal.IsDateCleared);
			}
		}

		[Fact]
		public void ClearStoresNoDateAndResetStateForgetsTheClear() {
			using(TestCalendar cal = new TestCalendar()) {
				cal.ResetState(new DateTime(2026, 3, 15), new DateTime(2026, 3, 15));
				cal.ClickClear();
				Assert.True(cal.IsDateCleared);
				Assert.Null(cal.Edited);
				// After a clear, ResetState drops IsDateCleared and shows May, whose first day
				// becomes StartDate.
				cal.ResetState(null, new DateTime(2026, 5, 2));
				Assert.False(cal.IsDateCleared);
				Assert.Equal(new DateTime(2026, 5, 1), cal.StartDate);
			}
		}
	}
}
