/*
 * Builds the empty DataSets that a report is bound to, and writes measurement values into DataRow
 * cells. Each of the two builders creates one table per data group, plus a parallel copy whose
 * column names carry the "SHADOW_" prefix. Every table gets string columns from a name list and a
 * single row whose cells are all empty strings. The fill methods write into a given DataRow in one
 * of two ways: by column ordinal, stepping through a curve or value array from index 0, or by
 * names built from a prefix and a frequency. FillCustomFields relies on the same two-digit
 * CUSTOM_FIELD_ID naming that AddInfoColumns generates, so the two must stay in step.
 */
using System;
using System.Data;
using AudioConsole.BusinessLogic.Concepts;
using System.Windows.Forms;
using System.Collections;

namespace AudioConsole.BusinessLogic
{
    public partial class ReportManager
    {
        #region Fill DataTable fields with resource data

        /// <summary>
        /// Fill Custom fields data in table.
        /// </summary>
        /// <param name="dr">DataRow to edit.</param>
        /// <param name="fields">CustomFieldObject that holds the Resource for Custom fields.</param>
        /// <param name="shadow">Indicate if this is shadow row.</param>
        private void FillCustomFields(DataRow dr, CustomFieldObject fields, string shadow)
        {
            // Holds the zero-padded slot number used in the column name; it is rebuilt on each
            // pass.
            string id = "";

            // Exactly 20 slots are written, matching the 20 name/value column pairs AddInfoColumns
            // creates; any items past the twentieth are ignored.
            for (int i = 1; i <= 20; i++)
            {
                // Pads single digits so names match AddInfoColumns: 3 becomes "03" and 12 stays
                // "12", giving for example "SHADOW_CUSTOM_FIELD_ID03_NAME" when shadow is
                // "SHADOW_".
                if (i > 0 && i < 10)
                    id = "0" + i;
                else
                    id = "" + i;

                // Item i-1 fills slot i only if the list is long enough. With 2 items, slots 01
                // and 02 get a Key and Value and slots 03 to 20 are set to empty strings, so
                // earlier contents are overwritten. The row must contain every prefixed name, or
                // the DataRow indexer throws.
                if (fields.Items.Count >= i)
                    dr[shadow + "CUSTOM_FIELD_ID" + id + "_NAME"] = fields.Items[i - 1].Key;
                else
                    dr[shadow + "CUSTOM_FIELD_ID" + id + "_NAME"] = "";

                // The value goes into the matching _VALUE column under the same length check as
                // the name.
                if (fields.Items.Count >= i)
                    dr[shadow + "CUSTOM_FIELD_ID" + id + "_VALUE"] = fields.Items[i - 1].Value;
                else
                    dr[shadow + "CUSTOM_FIELD_ID" + id + "_VALUE"] = "";
            }
        }

        /// <summary>
        /// Get Reference Insulation values from EarProtection object and set it to the datarow is order.
        /// </summary>
        /// <param name="dr">DataRow to edit.</param>
        /// <param name="e">EarProtection object with values.</param>
        /// <param name="rowIndex">The start row index.</param>
        /// <param name="iterations">How many time to split data.</param>
        public void GetReferenceInsulationValues(DataRow dr, EarProtection e, int rowIndex, int iterations)
        {
            // Index into InsulationValues; it always starts at 0, whatever rowIndex is.
            int half = 0;

            // The int indexer addresses columns by ordinal, so rowIndex is the first column
            // position and iterations is the number of consecutive columns written. With rowIndex
            // 5 and iterations 3, columns 5, 6 and 7 receive InsulationValues[0], [1] and [2].
            // InsulationValues must hold at least iterations entries.
            for(int i = rowIndex; i < (rowIndex + iterations); i++)
            {
                double result = e.InsulationValues[half++];
                // The value -32767 is written as an empty cell; any other value is stored as its
                // ToString text.
                dr[i] = (result != -32767) ? result.ToString() : "";
            }
        }

        /// <summary>
        /// Get Calculated Insulation values from two PureToneAudiogram objects: unaided and protected and set it to the datarow is order.
        /// </summary>
        /// <param name="dr">DataRow to edit.</param>
        /// <param name="unaided">Unaided ear PureToneAudiogram object with values</param>
        /// <param name="protection">Protected ear PureToneAudiogram object with values</param>
        /// <param name="rowIndex">The start row index.</param>
        /// <param name="iterations">How many time to split data.</param>
        public void GetCalculatedInsulationValues(DataRow dr, PureToneAudiogram unaided, PureToneAudiogram protection, int rowIndex, int iterations)
        {
            int half = 0;

            // Writes columns rowIndex through rowIndex+iterations-1 by ordinal, reading both
            // curves from index 0.
            for (int i = rowIndex; i < (rowIndex + iterations); i++)
            {
                // If either audiogram is null the loop still runs but writes nothing, so those
                // cells keep whatever they held before.
                if (unaided != null && protection != null)
                {
                    // Each cell gets the absolute gap between the two curves at the same point:
                    // unaided 20 and protected 45 give "25", and so do 45 and 20. If either level
                    // equals -3276, the cell is emptied instead.
                    if (unaided.Curve[half].dBLevel != -3276 && protection.Curve[half].dBLevel != -3276)
                        dr[i] = Math.Abs(unaided.Curve[half].dBLevel - protection.Curve[half].dBLevel).ToString();
                    else
                        dr[i] = string.Empty;

                    // The curve index advances only inside the null check, so both Curve lists are
                    // read in step from index 0.
                    half++;
                }
            }
        }

        /// <summary>
        /// Get Values from PureToneAudiogram object and set it to the datarow is order.
        /// </summary>
        /// <param name="dr">DataRow to edit.</param>
        /// <param name="a">PureToneAudiogram object with values</param>
        /// <param name="rowIndex">The start row index.</param>
        /// <param name="iterations">How many time to split data.</param>
        /// <param name="masking">Masking Enabled or just Actual values</param>
        public void GetAudiogramValues(DataRow dr, PureToneAudiogram a, int rowIndex, int iterations, bool masking)
        {
            int half = 0;

            // Fills one column per point, from Curve[0] onward, into columns rowIndex through
            // rowIndex+iterations-1. Curve must hold at least iterations points, or indexing
            // fails.
            for (int i = rowIndex; i < (rowIndex + iterations); i++)
            {
                AudioPoint ap = a.Curve[half++];

                // In masking mode, only points with masking enabled write their MaskingLevel;
                // cells for the other points are left untouched.
                if (masking)
                {
                    if (ap.MaskingEnabled)
                        dr[i] = ap.MaskingLevel;
                }
                else
                {
                    // A heard point writes its level, for example 40. A no-response point writes
                    // the level in parentheses, for example "(90)". Points with any other status
                    // leave the cell as it was.
                    if (ap.Status == AudioPointStatus.Heard)
                        dr[i] = ap.dBLevel;
                    if (ap.Status == AudioPointStatus.NoResponse)
                        dr[i] = "(" + ap.dBLevel + ")";
                }
            }
        }

        /// <summary>
        /// Get Values from WeberAudiogram object and set it to the datarow is order.
        /// </summary>
        /// <param name="dr">DataRow to edit.</param>
        /// <param name="w">WeberAudiogram object with values</param>
        /// <param name="rowIndex">The start row index.</param>
        /// <param name="iterations">How many time to split data.</param>
        public void GetWeberValues(DataRow dr, WeberAudiogram w, int rowIndex, int iterations, string columnNameSide, string columnNameLevel)
        {
            int half = 0;

            // Here rowIndex and iterations only decide how many points are read, starting at
            // WeberCurve[0]. The cells are chosen by name, not by ordinal, so i itself is never
            // used as a column index.
            for (int i = rowIndex; i < (rowIndex + iterations); i++)
            {
                WeberPoint wp = w.WeberCurve[half++];

                // Disabled points write nothing, so their side and level columns keep their
                // previous contents.
                if (wp.Enabled)
                {
                    // Column names join the given prefix and the point's frequency. For frequency
                    // 1000 and dBLevel 30, the column named columnNameLevel + "1000" receives "30
                    // dB". A missing column makes the indexer throw.
                    dr[columnNameSide + wp.Frequency] = wp.SideFriendlyString;
                    dr[columnNameLevel + wp.Frequency] = wp.dBLevel + " dB";
                }
            }
        }

        /// <summary>
        /// Get Values from SISIAudiogram object and set it to the datarow is order.
        /// </summary>
        /// <param name="dr">DataRow to edit.</param>
        /// <param name="s">SISIAudiogram object with values</param>
        /// <param name="columnNameDB">Column name prefix for the SISI percentage.</param>
        /// <param name="columnNameThreshold">Column name prefix for the threshold level.</param>
        public void GetSISIValues(DataRow dr, SISIAudiogram s, string columnNameDB, string columnNameThreshold)
        {
            // Every point in the curve is visited, with no count parameter; only enabled points
            // write, keyed by Freq1 in the same prefix-plus-frequency way as GetWeberValues.
            foreach (AudioPoint p in s.Curve)
            {
                if (p.Enabled)
                {
                    // A percentage of 80 becomes "80%", while the threshold column receives the
                    // raw dBLevel.
                    dr[columnNameDB + p.Freq1] = p.SISIPercent + "%";
                    dr[columnNameThreshold + p.Freq1] = p.dBLevel;
                }
            }
        }

        #endregion

        #region Build Report DataSet differently for audioCS or impCS
        /// <summary>
        /// Create dataset for AudioCS audiometry report.
        /// </summary>
        public DataSet CreateEmptyFastReportDataSetForAudioSession()
        {
            try
            {
                // The field is replaced before any table is built. If an exception occurs later,
                // the field keeps the partially built DataSet while the method returns null.
                this.datasetAudioSession = new DataSet();
                DataTable dtinfo = new DataTable();
                DataTable dtInfoShadow = new DataTable();
                DataTable dtCURRENT_PURETONE = new DataTable();
                DataTable dtCURRENT_SPEECH = new DataTable();
                DataTable dtCURRENT_QUICKSIN = new DataTable();
                DataTable dtSHADOW_PURETONE = new DataTable();
                DataTable dtSHADOW_SPEECH = new DataTable();
                DataTable dtCategories = new DataTable();
                DataTable dtCURRENT_DEVICE_INFO = new DataTable();
                DataTable dtSHADOW_DEVICE_INFO = new DataTable();

                dtinfo.TableName = INFO;
                dtInfoShadow.TableName = SHADOW_INFO;
                dtCURRENT_PURETONE.TableName = CURRENT_PURETONE;
                dtCURRENT_SPEECH.TableName = CURRENT_SPEECH;
                dtCURRENT_QUICKSIN.TableName = CURRENT_QUICKSIN;
                dtSHADOW_PURETONE.TableName = SHADOW_PURETONE;
                dtSHADOW_SPEECH.TableName = SHADOW_SPEECH;
                dtCategories.TableName = CATEGORIES;
                dtCURRENT_DEVICE_INFO.TableName = CURRENT_DEVICE_INFO;
                dtSHADOW_DEVICE_INFO.TableName = SHADOW_DEVICE_INFO;

                // Tables are added in this order, so their indexes in Tables follow it: info,
                // pure-tone, speech, QuickSIN and device for the current data, then the shadow
                // copies, then categories.
                datasetAudioSession.Tables.Add(dtinfo);
                datasetAudioSession.Tables.Add(dtCURRENT_PURETONE);
                datasetAudioSession.Tables.Add(dtCURRENT_SPEECH);
                datasetAudioSession.Tables.Add(dtCURRENT_QUICKSIN);
                datasetAudioSession.Tables.Add(dtCURRENT_DEVICE_INFO);
                datasetAudioSession.Tables.Add(dtInfoShadow);
                datasetAudioSession.Tables.Add(dtSHADOW_PURETONE);
                datasetAudioSession.Tables.Add(dtSHADOW_SPEECH);
                datasetAudioSession.Tables.Add(dtSHADOW_DEVICE_INFO);
                datasetAudioSession.Tables.Add(dtCategories);

                /*
                 * No shadows info table
                */
                ArrayList arr = AddInfoColumns("");
                // Every table here follows the same steps. It takes the column names, adds them
                // all as string columns, and attaches one row. It then sets each cell of that row
                // to an empty string, so fields never written later read "" rather than DBNull.
                // Finally it calls AcceptChanges, so the table starts with no pending changes.
                DataRow drRow = dtinfo.NewRow();

                foreach (string foo in arr)
                    dtinfo.Columns.Add(foo, typeof(string));

                dtinfo.Rows.Add(drRow);

                foreach (DataColumn p in dtinfo.Columns)
                    drRow[p.ColumnName] = "";
                
                // Commits the added row and the empty-string edits, leaving the row in the
                // Unchanged state.
                dtinfo.AcceptChanges();

                /*
                 * Current tables
                */
                arr = AddMeasurementColumns(MeasureTypes.AudioSession, "");
                // The current pure-tone table takes its columns from the AudioSession measurement
                // list, with no prefix.
                drRow = dtCURRENT_PURETONE.NewRow();

                foreach (string foo in arr)
                    dtCURRENT_PURETONE.Columns.Add(foo, typeof(string));

                dtCURRENT_PURETONE.Rows.Add(drRow);

                foreach (DataColumn p in dtCURRENT_PURETONE.Columns)
                    drRow[p.ColumnName] = "";
                
                dtCURRENT_PURETONE.AcceptChanges();

                // The current speech table uses the SpeechSession measurement list, also
                // unprefixed.
                arr = AddMeasurementColumns(MeasureTypes.SpeechSession, "");
                drRow = dtCURRENT_SPEECH.NewRow();

                foreach (string foo in arr)
                    dtCURRENT_SPEECH.Columns.Add(foo, typeof(string));

                dtCURRENT_SPEECH.Rows.Add(drRow);

                foreach (DataColumn p in dtCURRENT_SPEECH.Columns)
                    drRow[p.ColumnName] = "";

                dtCURRENT_SPEECH.AcceptChanges();

                /*
                 * QUICKSIN
                 */
                arr = new ArrayList();
                // QuickSIN columns are a fixed list of seven names, built inline rather than by a
                // helper, and there is no shadow QuickSIN table.
                arr.Add("QS_TEST_NAME");
                arr.Add("QS_TEST_EAR");
                arr.Add("QS_SIGNAL_OUTPUT");
                arr.Add("QS_TEST_SNR_LOSS_DB");
                arr.Add("QS_TEST_SNR_LOSS_DESC");
                arr.Add("QS_TEST_LISTS");
                arr.Add("QS_TEST_NOTE");

                drRow = dtCURRENT_QUICKSIN.NewRow();

                foreach (string foo in arr)
                    dtCURRENT_QUICKSIN.Columns.Add(foo, typeof(string));

                dtCURRENT_QUICKSIN.Rows.Add(drRow);

                foreach (DataColumn p in dtCURRENT_QUICKSIN.Columns)
                    drRow[p.ColumnName] = "";

                dtCURRENT_QUICKSIN.AcceptChanges();

                /*
                 * Device CURRENT
                 */
                arr = AddDeviceColumns("");
                // The current device table gets the seven unprefixed names from AddDeviceColumns.
                drRow = dtCURRENT_DEVICE_INFO.NewRow();

                foreach (string foo in arr)
                    dtCURRENT_DEVICE_INFO.Columns.Add(foo, typeof(string));

                dtCURRENT_DEVICE_INFO.Rows.Add(drRow);

                foreach (DataColumn p in dtCURRENT_DEVICE_INFO.Columns)
                    drRow[p.ColumnName] = "";

                dtCURRENT_DEVICE_INFO.AcceptChanges();

                /*
                 * Shadow tables
                 */ 
                arr = AddInfoColumns("SHADOW_");
                // Shadow tables repeat the info, measurement and device layouts with every column
                // name prefixed by "SHADOW_", so the same fields appear under names distinct from
                // the current tables' names.
                drRow = dtInfoShadow.NewRow();

                foreach (string foo in arr)
                    dtInfoShadow.Columns.Add(foo, typeof(string));

                dtInfoShadow.Rows.Add(drRow);

                foreach (DataColumn p in dtInfoShadow.Columns)
                    drRow[p.ColumnName] = "";

                dtInfoShadow.AcceptChanges();

                // Shadow pure-tone columns come from the same AudioSession list as the current
                // table, prefixed.
                arr = AddMeasurementColumns(MeasureTypes.AudioSession, "SHADOW_");
                drRow = dtSHADOW_PURETONE.NewRow();

                foreach (string foo in arr)
                    dtSHADOW_PURETONE.Columns.Add(foo, typeof(string));

                dtSHADOW_PURETONE.Rows.Add(drRow);

                foreach (DataColumn p in dtSHADOW_PURETONE.Columns)
                    drRow[p.ColumnName] = "";

                dtSHADOW_PURETONE.AcceptChanges();

                // Shadow speech columns come from the SpeechSession list, prefixed.
                arr = AddMeasurementColumns(MeasureTypes.SpeechSession, "SHADOW_");
                drRow = dtSHADOW_SPEECH.NewRow();

                foreach (string foo in arr)
                    dtSHADOW_SPEECH.Columns.Add(foo, typeof(string));

                dtSHADOW_SPEECH.Rows.Add(drRow);

                foreach (DataColumn p in dtSHADOW_SPEECH.Columns)
                    drRow[p.ColumnName] = "";
                
                dtSHADOW_SPEECH.AcceptChanges();

                /*
                 * Device SHADOW
                 */
                arr = AddDeviceColumns("SHADOW_");
                // Shadow device table, built like the current one but with prefixed names.
                drRow = dtSHADOW_DEVICE_INFO.NewRow();

                foreach (string foo in arr)
                    dtSHADOW_DEVICE_INFO.Columns.Add(foo, typeof(string));

                dtSHADOW_DEVICE_INFO.Rows.Add(drRow);

                foreach (DataColumn p in dtSHADOW_DEVICE_INFO.Columns)
                    drRow[p.ColumnName] = "";

                dtSHADOW_DEVICE_INFO.AcceptChanges();

                // Categories get a single unprefixed table with no shadow counterpart.
                arr = AddCategoryColumns();
                drRow = dtCategories.NewRow();

                foreach (string foo in arr)
                    dtCategories.Columns.Add(foo, typeof(string));

                dtCategories.Rows.Add(drRow);

                foreach (DataColumn p in dtCategories.Columns)
                    drRow[p.ColumnName] = "";

                dtCategories.AcceptChanges();

                // On success, the same DataSet is both stored in the field and returned.
                return datasetAudioSession;
            }
            catch (Exception ex)
            {
                // Any failure is only written to the console, and the method returns null, so
                // callers must check the result before using it.
                Console.WriteLine(ex);
            }

            return null;
        }

        /// <summary>
        /// Create dataset for ImpCS tympanometry report.
        /// </summary>
        public DataSet CreateEmptyFastReportDataSetForImpedanceSession()
        {
            try
            {
                // As in the audio builder, the field is replaced first and keeps a partial DataSet
                // if a later step throws.
                datasetImpedanceSession = new DataSet();
                DataTable dtinfo = new DataTable();
                DataTable dtInfoShadow = new DataTable();
                DataTable dtCURRENT_IMPEDANCE = new DataTable();
                DataTable dtCURRENT_DEVICE_INFO = new DataTable();
                DataTable dtSHADOW_IMPEDANCE = new DataTable();
                DataTable dtSHADOW_DEVICE_INFO = new DataTable();
                
                dtinfo.TableName = INFO;
                dtCURRENT_IMPEDANCE.TableName = CURRENT_IMPEDANCE;
                dtCURRENT_DEVICE_INFO.TableName = CURRENT_DEVICE_INFO;
                dtInfoShadow.TableName = SHADOW_INFO;
                dtSHADOW_IMPEDANCE.TableName = SHADOW_IMPEDANCE;
                dtSHADOW_DEVICE_INFO.TableName = SHADOW_DEVICE_INFO;

                // Six tables are added, in this order: info, impedance and device for the current
                // data, then their shadow copies. There is no QuickSIN or categories table in this
                // set.
                datasetImpedanceSession.Tables.Add(dtinfo);
                datasetImpedanceSession.Tables.Add(dtCURRENT_IMPEDANCE);
                datasetImpedanceSession.Tables.Add(dtCURRENT_DEVICE_INFO);
                datasetImpedanceSession.Tables.Add(dtInfoShadow);
                datasetImpedanceSession.Tables.Add(dtSHADOW_IMPEDANCE);
                datasetImpedanceSession.Tables.Add(dtSHADOW_DEVICE_INFO);

                /*
                 * No shadows info table
                 */
                ArrayList arr = AddInfoColumns("");
                // Same per-table steps as the audio session builder: string columns, one row of
                // empty strings, then AcceptChanges.
                DataRow drRow = dtinfo.NewRow();

                foreach (string foo in arr)
                    dtinfo.Columns.Add(foo, typeof(string));

                dtinfo.Rows.Add(drRow);

                foreach (DataColumn p in dtinfo.Columns)
                    drRow[p.ColumnName] = "";

                dtinfo.AcceptChanges();

                /*
                 * Current tables
                */
                arr = AddMeasurementColumns(MeasureTypes.ImpedanceSession, "");
                // Impedance columns come from the ImpedanceSession measurement list, unprefixed
                // for the current table.
                drRow = dtCURRENT_IMPEDANCE.NewRow();

                foreach (string foo in arr)
                    dtCURRENT_IMPEDANCE.Columns.Add(foo, typeof(string));

                dtCURRENT_IMPEDANCE.Rows.Add(drRow);

                foreach (DataColumn p in dtCURRENT_IMPEDANCE.Columns)
                    drRow[p.ColumnName] = "";

                dtCURRENT_IMPEDANCE.AcceptChanges();

                /*
                 * Device CURRENT
                 */
                arr = AddDeviceColumns("");
                // The current device table gets the unprefixed names from AddDeviceColumns.
                drRow = dtCURRENT_DEVICE_INFO.NewRow();

                foreach (string foo in arr)
                    dtCURRENT_DEVICE_INFO.Columns.Add(foo, typeof(string));

                dtCURRENT_DEVICE_INFO.Rows.Add(drRow);

                foreach (DataColumn p in dtCURRENT_DEVICE_INFO.Columns)
                    drRow[p.ColumnName] = "";

                dtCURRENT_DEVICE_INFO.AcceptChanges();

                /*
                 * Shadow tables
                 */
                arr = AddInfoColumns("SHADOW_");
                // Shadow info table, with every info name prefixed by "SHADOW_".
                drRow = dtInfoShadow.NewRow();

                foreach (string foo in arr)
                    dtInfoShadow.Columns.Add(foo, typeof(string));

                dtInfoShadow.Rows.Add(drRow);

                foreach (DataColumn p in dtInfoShadow.Columns)
                    drRow[p.ColumnName] = "";

                dtInfoShadow.AcceptChanges();

                arr = AddMeasurementColumns(MeasureTypes.ImpedanceSession, "SHADOW_");
                // Shadow impedance columns come from the same ImpedanceSession list, prefixed.
                drRow = dtSHADOW_IMPEDANCE.NewRow();

                foreach (string foo in arr)
                    dtSHADOW_IMPEDANCE.Columns.Add(foo, typeof(string));

                dtSHADOW_IMPEDANCE.Rows.Add(drRow);

                foreach (DataColumn p in dtSHADOW_IMPEDANCE.Columns)
                    drRow[p.ColumnName] = "";

                dtSHADOW_IMPEDANCE.AcceptChanges();

                /*
                 * Device SHADOW
                 */
                arr = AddDeviceColumns("SHADOW_");
                // Shadow device table, built with prefixed device names.
                drRow = dtSHADOW_DEVICE_INFO.NewRow();

                foreach (string foo in arr)
                    dtSHADOW_DEVICE_INFO.Columns.Add(foo, typeof(string));

                dtSHADOW_DEVICE_INFO.Rows.Add(drRow);

                foreach (DataColumn p in dtSHADOW_DEVICE_INFO.Columns)
                    drRow[p.ColumnName] = "";

                dtSHADOW_DEVICE_INFO.AcceptChanges();

                return datasetImpedanceSession;
            }
            catch(Exception ex)
            {
                // Unlike the audio builder, a failure here is also shown to the user in a message
                // box. It is then written to the console, and null is returned.
                MessageBox.Show(ex.ToString());
                Console.WriteLine(ex);
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Create all info table columns names.
        /// </summary>
        /// <param name="comparison">Depending on table is it Shadow or some other.</param>
        /// <returns>ArrayList of column names that will be used for creating DataTable fot the report.</returns>
        private ArrayList AddInfoColumns(string comparison)
        {
            // Collects 62 fixed names plus 40 custom-field names, 102 in all, each starting with
            // the given prefix.
            ArrayList arr = new ArrayList();

            arr.Add(comparison + "TEST_ID");
            arr.Add(comparison + "TEST_DATE");
            arr.Add(comparison + "TEST_TIME");
            arr.Add(comparison + "TEST_MEMO");
            arr.Add(comparison + "TEST_METHOD");
            arr.Add(comparison + "TEST_RELIABILITY");
            arr.Add(comparison + "TXT_TEST_MEMO");
            arr.Add(comparison + "TXT_ID");
            arr.Add(comparison + "TXT_SEX");
            arr.Add(comparison + "TXT_FIRST_NAME");
            arr.Add(comparison + "TXT_SECOND_NAME");
            arr.Add(comparison + "TXT_LAST_NAME");
            arr.Add(comparison + "TXT_ADRESS");
            arr.Add(comparison + "TXT_ZIP");
            arr.Add(comparison + "TXT_CITY");
            arr.Add(comparison + "TXT_BIRTHDATE");
            arr.Add(comparison + "TXT_AGE");
            arr.Add(comparison + "TXT_PHONE");
            arr.Add(comparison + "TXT_NOTE");
            arr.Add(comparison + "TXT_COMPANY_SCHOOL");
            arr.Add(comparison + "TXT_DEPARTMENT");
            arr.Add(comparison + "TXT_OP_NAME");
            arr.Add(comparison + "TXT_EAR_PROTECTION");
            arr.Add(comparison + "TXT_PASSED");
            arr.Add(comparison + "TXT_INSULATION");
            arr.Add(comparison + "TXT_PROTECTED");
            arr.Add(comparison + "TXT_REFERENCE");
            arr.Add(comparison + "ID");
            arr.Add(comparison + "GENDER");
            arr.Add(comparison + "FIRST_NAME");
            arr.Add(comparison + "SECOND_NAME");
            arr.Add(comparison + "LAST_NAME");
            arr.Add(comparison + "FULL_NAME_1");
            arr.Add(comparison + "FULL_NAME_2");
            arr.Add(comparison + "ADRESS");
            arr.Add(comparison + "ZIP");
            arr.Add(comparison + "CITY");
            arr.Add(comparison + "BIRTHDATE");
            arr.Add(comparison + "AGE");
            arr.Add(comparison + "PHONE");
            arr.Add(comparison + "NOTE");
            arr.Add(comparison + "COMPANY_SCHOOL");
            arr.Add(comparison + "DEPARTMENT");
            arr.Add(comparison + "OP_TITLE");
            arr.Add(comparison + "OP_NAME");
            arr.Add(comparison + "OP_PHONE");
            arr.Add(comparison + "OP_EMAIL");
            arr.Add(comparison + "OP_ADR_1");
            arr.Add(comparison + "OP_ADR_2");
            arr.Add(comparison + "OP_ADR_3");
            arr.Add(comparison + "OP_CITY");
            arr.Add(comparison + "OP_ADDRESS");
            arr.Add(comparison + "OP_Clinic/Company");
            arr.Add(comparison + "OP_SPECIALIZATION");
            arr.Add(comparison + "Noah_Insurance1");
            arr.Add(comparison + "Noah_Insurance2");
            arr.Add(comparison + "Noah_Number");
            arr.Add(comparison + "Noah_Other1");
            arr.Add(comparison + "Noah_Other2");
            arr.Add(comparison + "Noah_Physician");
            arr.Add(comparison + "Noah_SSNumber");
            arr.Add(comparison + "Noah_Referral");

            string id = "";

            // Adds 20 name/value pairs numbered 01 through 20, the same zero-padded names
            // FillCustomFields writes to.
            for (int i = 1 ; i <= 20; i++)
            {
                if (i > 0 && i < 10)
                    id = "0" + i;
                else
                    id = "" + i; 
                
                arr.Add(comparison + "CUSTOM_FIELD_ID" + id + "_NAME");
                arr.Add(comparison + "CUSTOM_FIELD_ID" + id + "_VALUE");
            }

            // Sorting uses the default comparer, which compares strings by the current culture.
            // Info column ordinals therefore follow that sorted order rather than the order of the
            // Add calls, and code reading this table by ordinal depends on it.
            arr.Sort();

            return arr;
        }

        /// <summary>
        /// Create all device table columns names.
        /// </summary>
        private ArrayList AddDeviceColumns(string comparison)
        {
            // Returns seven names with the prefix prepended to each. The list is not sorted, so
            // device column ordinals follow the order written here.
            return new ArrayList() { comparison + "TXT_DEVICE_INFO", comparison + "DEVICE_CALIBRATION_DATE", comparison + "TXT_DEVICE_CALIBRATION_DATE", comparison + "DEVICE_SERIAL_NUMBER", comparison + "TXT_DEVICE_SERIAL_NUMBER", comparison + "DEVICE_TYPE", comparison + "TXT_DEVICE_TYPE" };
        }        
    }
}
