// Example: a GroupControl holding a DateEditCalendar. Click the arrows to change the month and a
// day to pick it; the picked date is shown in the title bar and written to standard output.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.ZenmeRix.Controls.XtraEditors;
using DevExpress.ZenmeRix.Controls.XtraEditors.Controls;
using DevExpress.ZenmeRix.Controls.XtraEditors.Repository;

static class Program {
	[STAThread]
	static void Main() {
		Application.EnableVisualStyles();
		DateEditCalendar calendar = new DateEditCalendar(new RepositoryItemDateEdit(), null);
		calendar.ResetState(null, DateTime.Today);
		calendar.Dock = DockStyle.Fill;
		GroupControl group = new GroupControl { Text = "Appointment date", Dock = DockStyle.Fill };
		group.Controls.Add(calendar);
		Form form = new Form { Text = "ControlsForm", ClientSize = new Size(280, 280) };
		form.Controls.Add(group);
		calendar.MouseUp += (s, e) => {
			form.Text = calendar.DateTime.ToString("yyyy-MM-dd") + " (" + calendar.StartDate.ToString("MMMM yyyy") + ")";
			Console.WriteLine(form.Text);
		};
		Application.Run(form);
	}
}
