/*
 * Provides a drop-down calendar for a date editor that takes its range, appearance and behaviour
 * settings from a RepositoryItemDateEdit and adds a Clear button next to the Today button. Commits
 * from the Clear button, the Tab key and the base calendar all pass through OnDateTimeCommit. That
 * method updates the stored edit value and cleared flag, then raises Commit for listeners.
 * ResetState lets the same instance show a new value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.ZenmeRix.Controls.XtraEditors.Calendar;
using DevExpress.ZenmeRix.Controls.XtraEditors.ViewInfo;
using DevExpress.ZenmeRix.Controls.XtraEditors.Repository;
using DevExpress.ZenmeRix.Controls.XtraEditors.Drawing;
using DevExpress.ZenmeRix.Controls.Utils;
using System.ComponentModel.Design;
using DevExpress.ZenmeRix.Controls.XtraEditors.Helpers;
namespace DevExpress.ZenmeRix.Controls.XtraEditors.Controls {
	public class DateEditCalendar : DateEditCalendarBase {
		RepositoryItemDateEdit item;
		object editDate;
		bool isDateCleared;
		BaseButton clearButton;
		Size clearButtonSize;
		/// <summary>
		/// Holds the Commit subscribers and stays null while there are none, which is why
		/// RaiseCommit checks it before invoking.
		/// </summary>
		EventHandler commit;
		protected internal event EventHandler Commit {
			add { commit += value; }
			remove { commit -= value; }
		}	   
		public DateEditCalendar(RepositoryItemDateEdit item, object editDate) {
			this.item = item;
			this.editDate = editDate;
			this.isDateCleared = false;
			this.LookAndFeel.ParentLookAndFeel = item.LookAndFeel;
			this.clearButtonSize = Size.Empty;
			Init();
		}
		protected override void InitButtons() {
			base.InitButtons();
			ClearButton.LookAndFeel.ParentLookAndFeel = this.LookAndFeel;
			// Depends on CreateButtons having already assigned clearButton; otherwise ClearButton
			// would be null here.
			ClearButton.Click += new EventHandler(OnClearButtonClick);
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(ClearButton != null) ClearButton.Dispose();
			}
			base.Dispose(disposing);
		}
		protected override void OnDateTimeChanged(DateTime value) {
			base.OnDateTimeChanged(value);
			DevExpress.ZenmeRix.Controls.XtraEditors.DateEdit edit = item.OwnerEdit as DevExpress.ZenmeRix.Controls.XtraEditors.DateEdit;	   
			if(edit != null) {
				// Tells accessibility clients about the new selection, focus and value on the
				// owning DateEdit. Nothing is sent when the owner is not a DateEdit.
				edit.AccessibleNotifyClients(AccessibleEvents.Selection, 0);
				edit.AccessibleNotifyClients(AccessibleEvents.Focus, 0);
				edit.AccessibleNotifyClients(AccessibleEvents.ValueChange, 0);
			}
		}
		#region buttons
		protected override void CreateButtons() {
			base.CreateButtons();
			this.clearButton = CreateButton(StringId.DateEditClear);
			Controls.Add(ClearButton);
		}	
		/// <summary>
		/// The button panel stays visible when only Clear is enabled, even if the base class would
		/// hide it.
		/// </summary>
		protected internal override bool AreButtonsVisible { get { return base.AreButtonsVisible || ShowClearButton; } }
		protected internal override int ButtonsHeight { get { return Math.Max(base.ButtonsHeight, ClearButtonSize.Height); } }
		protected Size ClearButtonSize { get { return clearButtonSize; } set { clearButtonSize = value; } }
		[Category("Properties")]
		public RepositoryItemDateEdit Properties { get { return item; } }
		[Category("Behavior")]
		public override bool ShowTodayButton { get { return Properties.ShowToday; } }
		[Category("Behavior")]
		public virtual bool ShowClearButton { get { return Properties.ShowClear; } }
		[Category("Appearance")]
		public override BorderStyles ButtonsStyle { get { return Properties.ButtonsStyle; } }
		[Category("Behavior")]
		public override bool ShowWeekNumbers { get { return Properties.ShowWeekNumbers; } }
		[Category("Behavior")]
		public override bool HighlightHolidays { get { return Properties.HighlightHolidays; } }
		[Category("Behavior")]
		public override WeekNumberRule WeekNumberRule { get { return Properties.WeekNumberRule; } set { } }
		protected internal override DateTime MinValue { get { return Properties.MinValue; } }
		/// <summary>
		/// A Properties.MaxValue of DateTime.MinValue means no upper limit. Without mapping it to
		/// DateTime.MaxValue, the range would collapse and ResetState would fit every date down to
		/// MinValue.
		/// </summary>
		protected internal override DateTime MaxValue { get { DateTime res = Properties.MaxValue; if(res == DateTime.MinValue) res = DateTime.MaxValue; return res; } }
		protected internal virtual void ProcessTabPopupKey() {
			// Tab commits whatever date is current, as a normal, not cleared, value.
			OnDateTimeCommit(DateTime, false);
		}
		protected internal override AppearanceObject HeaderAppearanceCore { get { return Properties.AppearanceDropDownHeader; } }
		protected internal override AppearanceObject CalendarAppearanceCore { get { return Properties.AppearanceDropDown; } }
		[Browsable(false)]
		public virtual bool IsDateCleared { get { return isDateCleared; } }
		[Browsable(false)]
		public BaseButton ClearButton { get { return clearButton; } }
		public override bool ReadOnly { get { return Properties.ReadOnly; } set { } }
		protected internal object EditDate { get { return editDate; } }
		public virtual void ResetState(object editDate, DateTime dt) {
			this.editDate = editDate;
			// Only the stored date is fitted into MinValue..MaxValue; the selection below uses the
			// unfitted dt.
			this.fDateTime = DateTimeHelper.FitDateTime(dt, MinValue, MaxValue);
			this.SetSelection(dt);
			// The first visible month comes from the fitted date, so the shown page contains it.
			this.fStartDate = CalendarObjectInfoArgs.GetFirstMonthDate(fDateTime);
			this.isDateCleared = false;
			ClearHotState();
			LayoutChanged();
		}
		protected override DateEditPainter CreatePainter() {
			if(Properties.IsVistaDisplayMode()) return new VistaDateEditPainter(this);
			return base.CreatePainter();
		}
		#endregion
		protected internal override void CalcButtonSize(Graphics gr) {
			base.CalcButtonSize(gr);
			ClearButtonSize = ClearButton.CalcBestFit(gr);
			Size size;
			// Both buttons share one size, for example Clear 50x23 and Today 60x21 give 60x23. The
			// width is raised to 70, then capped at half the calendar width minus 4: a width of
			// 130 gives 63, so both become 63x23.
			size = new Size(Math.Max(ClearButtonSize.Width, TodayButtonSize.Width), Math.Max(ClearButtonSize.Height, TodayButtonSize.Height));
			size.Width = Math.Max(size.Width, 70);
			size.Width = Math.Min(size.Width, (Size.Width - 4) / 2);
			TodayButtonSize = ClearButtonSize = size;
		}
		protected override void UpdateButtons() {		   
			ClearButton.LookAndFeel.ParentLookAndFeel = TodayButton.LookAndFeel.ParentLookAndFeel = Properties.LookAndFeel;
			ClearButton.Enabled = !ReadOnly;
			// With Clear hidden, the base layout places the Today button by itself.
			if(!ShowClearButton) {
				base.UpdateButtons();
				ClearButton.Visible = ShowClearButton;
				return;
			}
			TodayButton.Size = TodayButtonSize;
			ClearButton.Size = ClearButtonSize;
			int spaceBetween;
			if(ShowTodayButton) {
				Rectangle rect = CalendarsRect;
				// This splits the leftover width into three equal gaps. For example, a width of
				// 200 with two 70-wide buttons gives (200-140)/3 = 20, so Today sits at Left+20
				// and Clear sits 20 past Today's right edge.
				spaceBetween = (rect.Width - (ClearButtonSize.Width + TodayButtonSize.Width)) / 3;
				TodayButton.Location = new Point(CalendarsRect.Left + spaceBetween, ButtonPanelTop);
				ClearButton.Location = new Point(TodayButton.Right + spaceBetween, TodayButton.Location.Y);
			}
			else {
				// Without Today, the Clear button is centred horizontally.
				ClearButton.Location = new Point(CalendarsRect.Left + (CalendarsRect.Width - ClearButtonSize.Width) / 2, ButtonPanelTop);
			}
			ClearButton.ButtonStyle = TodayButton.ButtonStyle = ButtonsStyle;
			TodayButton.Visible = ShowTodayButton;
			ClearButton.Visible = ShowClearButton;
		}
		protected virtual void OnClearButtonClick(object sender, EventArgs e) {
			OnDateTimeCommit(null, true);
		}
		protected internal override void OnDateTimeCommit(object value, bool cleared) {
			this.isDateCleared = cleared;
			// A cleared commit or a null value stores null. Any other value must be a boxed
			// DateTime, which is passed through FilterDate.
			if(IsDateCleared || value == null) editDate = null;
			else editDate = FilterDate((DateTime)value);
			// editDate and isDateCleared are set before the base call and RaiseCommit, so Commit
			// handlers read the updated EditDate and IsDateCleared.
			base.OnDateTimeCommit(value, cleared);
			RaiseCommit();
		}
		protected virtual void RaiseCommit() {			
			if(commit != null) commit(this, EventArgs.Empty);
		}
		protected internal override Rectangle GetMonthFillRectangle(DateEditInfoArgs args) {
			Rectangle res = base.GetMonthFillRectangle(args);
			// Extends the month fill area down over the button panel so it is painted with the
			// calendar.
			res.Height += FullButtonsHeight;
			return res;
		}
		protected override Color GetBackColorCore() {
			return Color.Empty;
		}
	}
}
