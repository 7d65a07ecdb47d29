/*
 * Keeps the LS record in step with the form's check boxes and text fields, and drives preview,
 * printing, file export and saving of the noise-exposure form. Each change handler copies one
 * control's value straight into an LS field, so LS holds the form's state whenever a report is
 * built from it. Preview and print first set LS.PrintingInBlackAndWhite and then pass LärmReport
 * to the shared ReportManager. Export stores LS in the current session, makes sure the target
 * folder exists, then writes a PDF or a TIFF whose name is built from the patient ID and the
 * measurement timestamp. Saving writes the session's A1 object through the persistence gateway.
 */
using System;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Presentation.UserControls
{
	public partial class Larm1 : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The change handlers below do no checking or conversion; each one overwrites a single LS
		/// field with the control's current value.
		/// </summary>
		private void J_Text_Befristet_Value_TextChanged(object sender, EventArgs e)
		{
			LS.J_Text_Befristet_Value = J_Text_Befristet_Value.Text;
		}

		private void J_cb_1_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_Deutliche_Verschlacherung = J_cb_1.Checked;
		}

		private void J_cb_2_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_Horvrlust_zu_hoch = J_cb_2.Checked;
		}

		private void J_cb_3_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_Auffallig = J_cb_3.Checked;
		}

		private void J_cb_4_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_Meniere = J_cb_4.Checked;
		}

		private void J_cb_5_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_Horsturz = J_cb_5.Checked;
		}

		private void J_cb_6_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_Schadeltrauma = J_cb_6.Checked;
		}

		private void J_cb_7_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_nach_OP = J_cb_7.Checked;
		}
		private void J_cb_8_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_Aussenohrenerkrankung = J_cb_8.Checked;
		}

		private void button_Preveiw_Larm_Click(object sender, EventArgs e)
		{
			// Preview is rendered in colour, while the print handler below switches LS to black
			// and white before printing.
			LS.PrintingInBlackAndWhite = false;
			ReportManager.GetInstance.HandleReport(LärmReport, ReportAction.Preview);
		}

		private void button_Print_Larm_Click(object sender, EventArgs e)
		{
			LS.PrintingInBlackAndWhite = true;
			ReportManager.GetInstance.HandleReport(LärmReport, ReportAction.Print);
		}

		/// <summary>
		/// Changes Date Format to DDMMYYYY
		/// </summary>
		private string MakeDateFormat(DateTime indate)
		{
			// The local named BMonth actually holds the padded day and helpstring ends up holding
			// the month, so the result is day, month, year; for 5 March 2021 it returns
			// "05032021".
			string BDay;
			string helpstring;
			helpstring = (indate.Day).ToString();
			if (helpstring.Length == 1) helpstring = "0" + helpstring;
			string BMonth = helpstring;
			helpstring = (indate.Month).ToString();
			if (helpstring.Length == 1) helpstring = "0" + helpstring;
			string BYear = (indate.Year).ToString();
			return BDay = BMonth + helpstring + BYear;
		}

		/// <summary>
		/// Builds a 24-hour HHmmss string with no separators, for example 9:05:30 gives "090530";
		/// the date part is added separately by MakeDateFormat.
		/// </summary>
		private string GetDateAndTimeOfMeasure(DateTime datetime)
		{
			System.Text.StringBuilder TimeString = new System.Text.StringBuilder();

			TimeString.Append(datetime.Hour < 10 ? "0" + datetime.Hour.ToString() : datetime.Hour.ToString());
			TimeString.Append(datetime.Minute < 10 ? "0" + datetime.Minute.ToString() : datetime.Minute.ToString());
			TimeString.Append(datetime.Second < 10 ? "0" + datetime.Second.ToString() : datetime.Second.ToString());

			return TimeString.ToString();
		}

		private void ExportPDF()
		{
			// The "GDT" entry must be a GDTInterfaceSettings, because the as-cast yields null
			// otherwise and the next property access fails.
			var interfaceSettings = SetupManager.GetInstance.InterfaceSettings["GDT"] as GDTInterfaceSettings;
			ReportManager audiologie_Report = ReportManager.GetInstance;

			// PdfFilepath is joined without adding a separator, so it must already end with one. A
			// result looks like PdfFilepath + ID + "_05032021_090530_Larm1.pdf".
			string patient_filename = interfaceSettings.PdfFilepath + SA.CurrentPatient.ID + "_" + MakeDateFormat(SA.A1.DateAndTime) + "_" + GetDateAndTimeOfMeasure(SA.A1.DateAndTime);
			if (Larm1_activ == true)
				patient_filename += "_Larm1.pdf";
			else
				patient_filename += "_Larm2.pdf";

			audiologie_Report.ExportFilename = patient_filename;
			// A failure during export is only shown in a message box; the method then goes on to
			// check whether the file exists.
			try
			{
				audiologie_Report.HandleReport(LärmReport, ReportAction.Export);
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}

			// _PDFpathToExport is set only when a file exists at the export name; otherwise it
			// keeps its earlier value and the user is told.
			System.IO.FileInfo CheckFileExist = new System.IO.FileInfo(audiologie_Report.ExportFilename);
			if (CheckFileExist.Exists)
			{
				_PDFpathToExport = audiologie_Report.ExportFilename;
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Audioconsole was not able to generate: " + patient_filename);
			}

		}

		private void ExportTIFF()
		{

			var interfaceSettings = SetupManager.GetInstance.InterfaceSettings["GDT"] as GDTInterfaceSettings;
			ReportManager audiologie_Report = ReportManager.GetInstance;

			// Builds the same name as ExportPDF but with a .tiff suffix, and then runs the TIFF
			// export action.
			string patient_filename = interfaceSettings.PdfFilepath + SA.CurrentPatient.ID + "_" + MakeDateFormat(SA.A1.DateAndTime) + "_" + GetDateAndTimeOfMeasure(SA.A1.DateAndTime);
			if (Larm1_activ == true)
				patient_filename += "_Larm1.tiff";
			else
				patient_filename += "_Larm2.tiff";

			audiologie_Report.ExportFilename = patient_filename;
			try
			{
				audiologie_Report.HandleReport(LärmReport, ReportAction.ExportTIFF);
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}

			System.IO.FileInfo CheckFileExist = new System.IO.FileInfo(audiologie_Report.ExportFilename);
			if (CheckFileExist.Exists)
			{
				_PDFpathToExport = audiologie_Report.ExportFilename;
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Audioconsole was not able to generate: " + patient_filename);
			}

		}

		private void button_Export_Larm_PDF_Click(object sender, EventArgs e)
		{
			LS.PrintingInBlackAndWhite = false;
			// Stores the form's LS in the session before exporting, so the session object points
			// to the state being exported.
			SessionManager.GetInstance.A1.AnamneseData.Larm = LS;
			var interfaceSettings = SetupManager.GetInstance.InterfaceSettings["GDT"] as GDTInterfaceSettings;
			ReportManager audiologie_Report = ReportManager.GetInstance;
			if (!System.IO.Directory.Exists(interfaceSettings.PdfFilepath))
			{
				System.IO.Directory.CreateDirectory(interfaceSettings.PdfFilepath);
				// If the folder still cannot be created, the user is told but the export below
				// runs anyway.
				if (!System.IO.Directory.Exists(interfaceSettings.PdfFilepath))
				{
					System.Windows.Forms.MessageBox.Show("AudioConsole was not able to create directory: " + interfaceSettings.PdfFilepath);
				}
			}
			// The BGbauRawData setting chooses TIFF output; otherwise a PDF is produced.
			if (interfaceSettings.BGbauRawData)
				ExportTIFF();
			else
				ExportPDF();
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_Check_2_1 = checkBox1.Checked;
		}

		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_Check_2_2 = checkBox2.Checked;
		}

		private void checkBox3_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_Check_2_3 = checkBox3.Checked;
		}

		private void checkBox4_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_Check_2_4 = checkBox4.Checked;
		}

		private void checkBox43_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_Check_1_0 = checkBox43.Checked;
		}

		private void checkBox5_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_Check_2_0 = checkBox5.Checked;
		}

		private void checkBox44_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_Text_Check_3_0 = checkBox44.Checked;
		}

		private void checkBox45_CheckedChanged_1(object sender, EventArgs e)
		{
			LS.J_Text_Check_4_0 = checkBox45.Checked;
		}

		private void checkBox16_CheckedChanged(object sender, EventArgs e)
		{
			LS.B_CheckBox_ototoxische = checkBox16.Checked;
		}


		private void btnSaveLarm_Click(object sender, EventArgs e)
		{
			// Writes the session A1 as it stands. This handler does not itself copy LS into
			// A1.AnamneseData.Larm, which the export handler does.
			var dbGateway = PersistenceManager.GetInstance.GetAudioSessionDBGateway();
			dbGateway.UpdateAudioSession(SessionManager.GetInstance.A1);
		}

		private void checkBox46_CheckedChanged(object sender, EventArgs e)
		{
			LS.I_CheckBox_Dauerton = checkBox46.Checked;
		}

		private void checkBox47_CheckedChanged(object sender, EventArgs e)
		{
			LS.I_CheckBox_gepulst = checkBox47.Checked;
		}

		private void J_text_Folgende_Gehorschutzer_TextChanged(object sender, EventArgs e)
		{
			LS.J_Text_folgende = J_text_Folgende_Gehorschutzer.Text;
		}
		private void J_CheckBox_Besondere_CheckedChanged(object sender, EventArgs e)
		{
			LS.J_CheckBox_ja = J_CheckBox_Besondere.Checked;
		}
		private void panel5_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Marks the panel in red, with a red solid border, while neither the first nor the
			// follow-up examination box is checked. The border is redrawn on every paint.
			if (cb_Nachuntersuchung.Checked || cb_Erstuntersuchung.Checked)
			{
				panel5.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				panel5.ForeColor = System.Drawing.Color.Red;
				System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, panel5.ClientRectangle, System.Drawing.Color.Red, System.Windows.Forms.ButtonBorderStyle.Solid);
			}
		}
		private void K_cb_6_CheckedChanged(object sender, EventArgs e)
		{
			LS.K_Keine_gesundheitlichen_Bedenken = K_cb_6.Checked;
		}

		private void K_cb_7_CheckedChanged(object sender, EventArgs e)
		{
			LS.K_Weiterhin_keine_gesundheitlichen = K_cb_7.Checked;
		}

		private void K_cb_8_CheckedChanged(object sender, EventArgs e)
		{
			LS.K_Erganzungsuntersuchung = K_cb_8.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			// The designer components container is disposed only on an explicit dispose, not from
			// a finalizer, and the base class then releases the control itself.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
