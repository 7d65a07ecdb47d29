/*
 * Builds FastReport data for the report designer and runs report actions on a form's report.
 * HandleCombinedReportDesign fills the audio and impedance datasets from the current sessions and
 * gives their overlapping columns audio- or tympanometer-specific names. It then merges both into
 * one DataSet, folds the tympanometry values into a single row, registers the result with the
 * form's report and opens the designer. HandleAction prepares, prints, exports or shows a report
 * and clears it afterwards; exports write to the path held in _exportFilename.
 * HandleSymbolsButtonClick chooses a symbols template and previews it through HandleAction.
 */
using System.Collections.Generic;
using System.Data;
using FastReport;
using System.Windows.Forms;
using FastReport.Export.Image;
using FastReport.Export.Pdf;
using AudioConsole.Presentation.Forms;
using AudioConsole.BusinessLogic.Concepts;
using FastReport.Export;

namespace AudioConsole.BusinessLogic
{
	public partial class ReportManager
	{
		private static ReportManager _instance = new ReportManager();

		public void HandleCombinedReportDesign(string filename)
		{
			ReportingForm frm = new ReportingForm(filename, ReportAction.Design);
			
			// Both datasets are rebuilt before CreateDataForFastReport fills them from the session
			// lists below.
			CreateEmptyFastReportDataSetForAudioSession();
			CreateEmptyFastReportDataSetForImpedanceSession();
			List<AudioSession> list = new List<AudioSession> { SessionManager.GetInstance.A1, SessionManager.GetInstance.SA1 };
			List<Tympanogram> list2 = new List<Tympanogram> { SessionManager.GetInstance.T1, SessionManager.GetInstance.ST1 };

			this.CreateDataForFastReport(list);
			this.CreateDataForFastReport(list2);

			// DataSet 1
			datasetAudioSession.Tables[INFO].Columns["TEST_DATE"].ColumnName = "AUDIO_TEST_DATE";
			// Renaming before the merge keeps the audio and tympanometry values as separate
			// columns instead of letting Merge match them by one shared name.
			datasetImpedanceSession.Tables[INFO].Columns["TEST_DATE"].ColumnName = "TYMP_TEST_DATE";

			datasetAudioSession.Tables[INFO].Columns["TEST_TIME"].ColumnName = "AUDIO_TEST_TIME";
			datasetImpedanceSession.Tables[INFO].Columns["TEST_TIME"].ColumnName = "TYMP_TEST_TIME";

			datasetAudioSession.Tables[INFO].Columns["TEST_MEMO"].ColumnName = "AUDIO_TEST_MEMO";
			datasetImpedanceSession.Tables[INFO].Columns["TEST_MEMO"].ColumnName = "TYMP_TEST_MEMO";

			//DataSet 2
			datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Columns["DEVICE_CALIBRATION_DATE"].ColumnName = "AUDIOMETER_CALIBRATION_DATE";
			datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Columns["DEVICE_CALIBRATION_DATE"].ColumnName = "TYMPANOMETER_CALIBRATION_DATE";

			datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Columns["DEVICE_SERIAL_NUMBER"].ColumnName = "AUDIOMETER_SERIAL_NUMBER";
			datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Columns["DEVICE_SERIAL_NUMBER"].ColumnName = "TYMPANOMETER_SERIAL_NUMBER";

			datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Columns["DEVICE_TYPE"].ColumnName = "AUDIOMETER_TYPE";
			datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Columns["DEVICE_TYPE"].ColumnName = "TYMPANOMETER_TYPE";

			// Only the audio-side TXT columns are renamed here; the impedance-side ones follow
			// after.
			datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_INFO"].ColumnName = "TXT_AUDIOMETER_INFO";
			datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_CALIBRATION_DATE"].ColumnName = "TXT_AUDIOMETER_CALIBRATION_DATE";
			datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_TYPE"].ColumnName = "TXT_AUDIOMETER_TYPE";
			datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_SERIAL_NUMBER"].ColumnName = "TXT_AUDIOMETER_SERIAL_NUMBER";

			datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_INFO"].ColumnName = "TXT_TYMPANOMETER_INFO";
			datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_CALIBRATION_DATE"].ColumnName = "TXT_TYMPANOMETER_CALIBRATION_DATE";
			datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_TYPE"].ColumnName = "TXT_TYMPANOMETER_TYPE";
			datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_SERIAL_NUMBER"].ColumnName = "TXT_TYMPANOMETER_SERIAL_NUMBER";

			DataSet CombinedData = new System.Data.DataSet("Data");
			// With no primary key, Merge appends rows: if INFO has one row in each dataset, the
			// merged INFO has two, row 0 from audio with null TYMP_ columns and row 1 from
			// impedance with null AUDIO_ columns.
			CombinedData.Merge(datasetAudioSession, true);
			CombinedData.Merge(datasetImpedanceSession, true);

			//reject redundent columns:
			CombinedData.Tables[INFO].Rows[0]["TYMP_TEST_DATE"] = CombinedData.Tables[INFO].Rows[1]["TYMP_TEST_DATE"];
			// These copies, together with the TEST_DATE one, lift the tympanometry values from row
			// 1 into row 0 so that row 0 holds both sides before row 1 is dropped.
			CombinedData.Tables[INFO].Rows[0]["TYMP_TEST_TIME"] = CombinedData.Tables[INFO].Rows[1]["TYMP_TEST_TIME"];
			CombinedData.Tables[INFO].Rows[0]["TYMP_TEST_MEMO"] = CombinedData.Tables[INFO].Rows[1]["TYMP_TEST_MEMO"];

			//DataSet 2 is a bit more tricky: 2 unwanted products created by merge, so have to catch up manually:
			CombinedData.Tables[CURRENT_DEVICE_INFO].Rows[0]["TXT_TYMPANOMETER_INFO"] = CombinedData.Tables[CURRENT_DEVICE_INFO].Rows[1]["TXT_TYMPANOMETER_INFO"];
			CombinedData.Tables[CURRENT_DEVICE_INFO].Rows[0]["TXT_TYMPANOMETER_CALIBRATION_DATE"] = CombinedData.Tables[CURRENT_DEVICE_INFO].Rows[1]["TXT_TYMPANOMETER_CALIBRATION_DATE"];
			CombinedData.Tables[CURRENT_DEVICE_INFO].Rows[0]["TXT_TYMPANOMETER_SERIAL_NUMBER"] = CombinedData.Tables[CURRENT_DEVICE_INFO].Rows[1]["TXT_TYMPANOMETER_SERIAL_NUMBER"];
			CombinedData.Tables[CURRENT_DEVICE_INFO].Rows[0]["TXT_TYMPANOMETER_TYPE"] = CombinedData.Tables[CURRENT_DEVICE_INFO].Rows[1]["TXT_TYMPANOMETER_TYPE"];

			// The non-TXT tympanometer columns need the same copy, since they were also null in
			// row 0 after the merge.
			CombinedData.Tables[CURRENT_DEVICE_INFO].Rows[0]["TYMPANOMETER_CALIBRATION_DATE"] = CombinedData.Tables[CURRENT_DEVICE_INFO].Rows[1]["TYMPANOMETER_CALIBRATION_DATE"];
			CombinedData.Tables[CURRENT_DEVICE_INFO].Rows[0]["TYMPANOMETER_SERIAL_NUMBER"] = CombinedData.Tables[CURRENT_DEVICE_INFO].Rows[1]["TYMPANOMETER_SERIAL_NUMBER"];
			CombinedData.Tables[CURRENT_DEVICE_INFO].Rows[0]["TYMPANOMETER_TYPE"] = CombinedData.Tables[CURRENT_DEVICE_INFO].Rows[1]["TYMPANOMETER_TYPE"];


			// For any table with two or more rows, only the row at index 1 is deleted;
			// AcceptChanges commits the delete so it leaves Rows, taking INFO from two rows to
			// one.
			foreach (System.Data.DataTable dataTable in CombinedData.Tables)
			{
				if (dataTable.Rows.Count > 1)
				{
					dataTable.Rows[1].Delete();
					dataTable.AcceptChanges();
				}
			}

			// The device table lives on under the name DevCombi, which the report looks up below;
			// the original is removed so the name does not appear twice.
			DataTable devCombi = CombinedData.Tables[CURRENT_DEVICE_INFO].Copy();
			devCombi.TableName = "DevCombi";

			CombinedData.Tables.Remove(CombinedData.Tables[CURRENT_DEVICE_INFO]);
			CombinedData.Tables.Add(devCombi);
			CombinedData.AcceptChanges();

			// The whole DataSet is registered, and DevCombi is registered again under its own
			// name.
			frm.Report.RegisterData(CombinedData);
			frm.Report.RegisterData(devCombi, devCombi.TableName);
			// Registered sources are switched on one by one, and only these five are enabled.
			frm.Report.GetDataSource(INFO).Enabled=true;
			frm.Report.GetDataSource(CURRENT_PURETONE).Enabled=true;
			frm.Report.GetDataSource("DevCombi").Enabled=true;
			frm.Report.GetDataSource(CATEGORIES).Enabled=true;
			frm.Report.GetDataSource(CURRENT_IMPEDANCE).Enabled=true;

			// Rebuilt after registration; the merged rows the report uses already sit in
			// CombinedData and devCombi.
			CreateEmptyFastReportDataSetForAudioSession();
			CreateEmptyFastReportDataSetForImpedanceSession();
			frm.WindowState = FormWindowState.Maximized;
			// Show is not modal, so the method returns while the designer is still open.
			frm.Show();
			frm.DesignControl.RefreshLayout();
			frm.DesignControl.Report.Refresh();
		}

		/// <summary>
		/// Always returns an empty string.
		/// </summary>
		private string Get_Ol_dVal_as_string_From()
		{
			string Ol_dVal_as_a_string = "";

			return Ol_dVal_as_a_string;
		}



		/// <summary>
		/// Runs one action on the form's report; Export and ExportTIFF write to _exportFilename,
		/// which must be set first through ExportFilename.
		/// </summary>
		public void HandleAction(ReportingForm frm, ReportAction action)
		{
			FastReport.Report report = frm.Report;

			switch (action)
			{
				case ReportAction.Preview:
					report.Prepare();
					frm.WindowState = FormWindowState.Maximized;
					// Preview prepares the pages, shows them modally, then also opens the form as
					// a dialog.
					report.ShowPrepared(true);
					frm.ShowDialog();
					break;

				case ReportAction.Print:
					report.Print();
					break;

				case ReportAction.PrintNoDialog:
					// Without print options dialog
					report.PrintSettings.ShowDialog = false;
					// ShowDialog is set on the report's own print settings, so it stays false for
					// that report object.
					report.Print();
					break;

				case ReportAction.Export:
					report.Prepare();
					PDFExport pdfExport = new PDFExport();
					pdfExport.Title = "AudioConsole Report";
					report.Export(pdfExport, _exportFilename);
					break;

				case ReportAction.ExportTIFF:
					report.Prepare();

					ImageExport imageExport = new ImageExport();
					imageExport.ImageFormat = ImageExportFormat.Tiff;
					// TIFF pages are rendered at 300 dpi.
					imageExport.Resolution = 300;
					report.Export(imageExport, _exportFilename);
					break;

				case ReportAction.Design:
					report.Prepare();
					frm.WindowState = FormWindowState.Maximized;
					frm.ShowDialog();
					// RefreshLayout only runs once the modal design dialog has closed.
					frm.DesignControl.RefreshLayout();
					break;
			}

			// Release resources
			report.Clear();
			// Clear runs after every action, including after modal windows close, so the form's
			// report is empty when this returns; nulling the local does not touch frm.Report.
			report = null;
		}

		// defines whether symbol overview should have all symbols or only the most important ones
		// 0 simple
		// 1 complex
		public void HandleSymbolsButtonClick(int type)
		{
			Cursor.Current = Cursors.WaitCursor;
			// Open template and build report when just viewing it requested
			string _fileName;
			// Type 0 picks the simple template, and any other value, e.g. 1 or 2, the complex one.
			if (type == 0) _fileName = @"\FastReport_files\SymbolsSimple.frx";
			else _fileName = @"\FastReport_files\SymbolsComplex.frx";
			// The relative path starts with a backslash because it is appended straight to the
			// startup folder.
			ReportingForm frm = new ReportingForm(System.Windows.Forms.Application.StartupPath + _fileName, ReportAction.Preview);
			HandleAction(frm, ReportAction.Preview);
			// Preview is modal, so the wait cursor stays until the preview window closes.
			Cursor.Current = Cursors.Default;
		}

		public bool Initialized
		{
			get
			{
				return this._initialized;
			}
			set
			{
				this._initialized = value;
			}
		}

		public DataSet DatasetAudioSession
		{
			get
			{
				return this.datasetAudioSession;
			}
			set
			{
				this.datasetAudioSession = value;
			}
		}

		public DataSet DatasetImpedanceSession
		{
			get
			{
				return this.datasetImpedanceSession;
			}
			set
			{
				this.datasetImpedanceSession = value;
			}
		}

		/// <summary>
		/// Read by HandleAction as the target path for PDF and TIFF export.
		/// </summary>
		public string ExportFilename
		{
			get
			{
				return _exportFilename;
			}
			set
			{
				_exportFilename = value;
			}
		}

		public DataSet GroupAudiogramDataset
		{
			get
			{
				return this.groupAudiogramDataset;
			}

			set
			{
				groupAudiogramDataset = value;
			}
		}
	}
}
