/*
 * Paints one day cell of the Vista-style date edit calendar. The ObjectInfoArgs override first
 * lets the animator draw the cell as an animation frame, and otherwise calls the typed DrawObject.
 * That method raises the custom-draw event on a copy of the cell's appearance and stops if a
 * handler marks it handled. Otherwise it draws a skin button background for hot and selected
 * cells, then the text and, for today, a frame, and finally detaches the cell's cache.
 */
using System;
using DevExpress.ZenmeRix.Controls.XtraEditors.ViewInfo;
using DevExpress.ZenmeRix.Controls.XtraEditors.Repository;
using DevExpress.ZenmeRix.Controls.Skins;
using DevExpress.ZenmeRix.Controls.Utils;
using System.Drawing;
using DevExpress.ZenmeRix.Controls.XtraEditors.Controls;
using DevExpress.ZenmeRix.Controls.Utils.Drawing;
using DevExpress.ZenmeRix.Controls.Utils.Drawing.Animation;
using DevExpress.ZenmeRix.Controls.XtraEditors.Calendar;
using DevExpress.ZenmeRix.Controls.Utils.Drawing.Helpers;
using System.Drawing.Drawing2D;

namespace DevExpress.ZenmeRix.Controls.XtraEditors.Drawing {
	public class VistaDateEditCellPainter : ObjectPainter {
		VistaDateEditPainter ownerPainter;
		VistaDateEditInfoArgs ownerInfo;
		public VistaDateEditCellPainter(VistaDateEditPainter ownerPainter, VistaDateEditInfoArgs ownerInfo) {
			this.ownerPainter = ownerPainter;
			this.ownerInfo = ownerInfo;
		}
		public VistaDateEditPainter OwnerPainter { get { return ownerPainter; } }
		public VistaDateEditInfoArgs OwnerInfo { get { return ownerInfo; } }
		public VistaDateEditCalendar Calendar { get { return OwnerPainter.Calendar; } }
		protected virtual void RaiseCustomDrawDayNumberCell(CustomDrawDayNumberCellEventArgs e) {
			OwnerPainter.RaiseCustomDrawDayNumberCellCore(e);
		}
		protected virtual SkinElementInfo GetButtonElementInfo(DayNumberCellInfo cell) {
			SkinElementInfo info = new SkinElementInfo(CommonSkins.GetSkin(OwnerInfo.LookAndFeel.ActiveLookAndFeel)[CommonSkins.SkinButton], cell.Bounds);
			info.Cache = cell.Cache;
			return info;
		}
		public virtual void DrawObject(VistaDateEditInfoArgs vdi, DayNumberCellInfo cell) {
			Rectangle r = cell.Bounds;
			// The appearance is cloned so a custom-draw handler can change the style it is given
			// without touching the cell's own appearance; the using block disposes the clone when
			// drawing ends.
			using (AppearanceObject ownerAppearance = cell.Appearance.Clone() as AppearanceObject) {
				// The last argument is true only for the cell whose date equals the editor's
				// current DateTime.
				CustomDrawDayNumberCellEventArgs ee = new CustomDrawDayNumberCellEventArgs(cell.Cache, r, ownerAppearance, cell.Date, cell.IsActive, vdi.DateTime == cell.Date);
				RaiseCustomDrawDayNumberCell(ee);
				// A handler that sets Handled takes over drawing completely, and the cell's cache
				// is then left as it was.
				if(ee.Handled) return;
				// The skin painters, the brush lookup and the today frame below all draw through
				// cell.Cache, so the editor's cache is used when the cell has none.
				if(cell.Cache == null) cell.Cache = vdi.Cache;
				cell.SetAppearance(ee.Style);
				if(cell.State == ObjectState.Hot)
				    new SkinElementPainter().DrawObject(GetButtonElementInfo(cell));
				// A selected cell gets the same skin button background plus a 50% hatched outline
				// made from its back color and black.
				if(cell.Selected) {
					new SkinElementPainter().DrawObject(GetButtonElementInfo(cell));
					cell.Cache.DrawRectangle(new Pen(new HatchBrush(HatchStyle.Percent50, cell.Appearance.BackColor, Color.Black)), cell.Bounds);
				}
				DrawDayCellText(vdi, cell, cell.Cache.GetSolidBrush(cell.Appearance.ForeColor));
				if(cell.Today)
					DrawTodayFrame(cell, r);
				// Detaching the cache means the cell holds no cache between paints.
				cell.Cache = null;
			}
		}
		public virtual void DrawDayCellText(VistaDateEditInfoArgs vdi, DayNumberCellInfo cell, Brush brush) {
			if(Calendar.View == DateEditCalendarViewType.MonthInfo) {
				OwnerPainter.DrawDayCellText(cell, brush);
				return;
			}
			// The alignment is saved here and restored after DrawString, so the override lasts for
			// this one call: year-group cells are left-aligned, other views centered.
			HorzAlignment ha = cell.Appearance.TextOptions.HAlignment;
			if (Calendar.View == DateEditCalendarViewType.YearsGroupInfo) {
				cell.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
			} else {
				cell.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			}
			cell.Graphics.DrawString(cell.Text, cell.Appearance.Font, cell.Appearance.GetForeBrush(cell.Cache), cell.TextBounds, cell.Appearance.TextOptions.GetStringFormat());
			cell.Appearance.TextOptions.HAlignment = ha;
		}
		/// <summary>
		/// Outlines the given bounds in the fore color of the skin's editor button element.
		/// </summary>
		protected virtual void DrawTodayFrame(DayNumberCellInfo cell, Rectangle bounds) {
			cell.Cache.DrawRectangle(new Pen(EditorsSkins.GetSkin(OwnerInfo.Calendar.Properties.LookAndFeel)[EditorsSkins.SkinEditorButton].Color.GetForeColor()), bounds);
		}
		public override void DrawObject(ObjectInfoArgs e) {
			DayNumberCellInfo cell = e as DayNumberCellInfo;
			if(cell == null) return;
			// The animator is consulted only while the calendar's LockAnimation is zero; if it
			// reports that it drew a frame, the normal paint is skipped.
			if(OwnerInfo.Calendar.LockAnimation == 0 && XtraAnimator.Current.DrawFrame(e.Cache, OwnerInfo.Calendar, e)) return;
			DrawObject(OwnerInfo, cell);
		}
	}
}
