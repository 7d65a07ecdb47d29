/*
 * Stores and loads tympanogram measurements in a SQLite TYMPANOGRAM table, and keeps the patient's
 * last-tympanogram timestamp in step with them. Reads build a SELECT from the shared column list,
 * fill a DataTable through a SQLiteDataAdapter, and pass one row to MapDataRowToTympanogramObject.
 * That method fills the domain object either by parsing a stored byte buffer or by reading
 * per-field columns and encoding them back into that buffer. Writes call Encode on the tympanogram
 * first, bind its metadata, instrument info and data buffer as parameters, and then call
 * UpdateLatestTympanogramOnPatient. Each database method builds its own connection or adapter from
 * DBManager's connection string, disposes it in a finally block, and signals failure with null or
 * -1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Persistence.Gateways.DB.SQLite
{
	//======================================================================================
	public class SQLiteTympanogramGateway : ITympanogramDBGateway
	{		
		// ---------------------------------------------------------------------------------
		#region :: CONSTRUCTORS::
		//---------------------------------------------------------------------------------
		// Constructor
		public SQLiteTympanogramGateway()
		{
        }//end constructor

        // --------------
        // Singleton DP
        private static SQLiteTympanogramGateway _instance = new SQLiteTympanogramGateway();
        /// <summary>
        /// Gives callers the one shared instance, which is created by the static field initializer
        /// when the class is first used. Every field below is therefore set up once, during that
        /// first construction.
        /// </summary>
        public static SQLiteTympanogramGateway GetInstance
        {
          get {
            return _instance;
          }
        }
        #endregion
		//---------------------------------------------------------------------------------

		// ---------------------------------------------------------------------------------
		#region :: ACCESSORS ::
		//---------------------------------------------------------------------------------
		private IPatientDBGateway _patientGateway = PersistenceManager.GetInstance.GetPatientDBGateway();
        /// <summary>
        /// These field initializers run as part of constructing the shared instance, so
        /// PersistenceManager must be able to hand out its gateways by the time this class is first
        /// touched.
        /// </summary>
        private IOperatorDBGateway _operatorGateway = PersistenceManager.GetInstance.GetOperatorDBGateway();
        private DBManager dm = DBManager.GetInstance;

        //selects all values from Tympanogram table. IMPORTANT to break rows up like this for readability:
        public string SQLSelectAllValues = "anamneseData," +
              " CAST(CALIBRATION_DATE as VARCHAR) AS CALIBRATION_DATE," +
              " customFieldData," +
              " customFieldValue1," +
              " customFieldValue2," +
              " CAST(data as BLOB) AS data," +
              " CAST(dateAndTime as VARCHAR) AS dateAndTime," +
              " dateDay," +
              " dateMonth," +
              " dateYear," +
              " department," +
              " firmSchool," +
              " hasBLOB," +
              " ID," +
              " measureType," +
              " notes," +
              " operatorCity," +
              " operatorClinic," +
              " operatorCountry," +
              " operatorID," +
              " operatorName," +
              " operatorPhone," +
              " operatorPostalCode," +
              " operatorStreet," +
              " patientAge," +
              " patientID," +
              " patientRecID," +
              " SERIAL_NUMBER," +
              " testMethod," +
              " testReliability," +
              " timeHour," +
              " timeMinute," +
              " timeSecond," +
              " TTYPE";

    #endregion
		//---------------------------------------------------------------------------------

		// ---------------------------------------------------------------------------------
		#region :: METHODS ::
		//---------------------------------------------------------------------------------
		public AudioConsole.BusinessLogic.Concepts.Tympanogram GetTympanogram(int ID)
		{
			// Both locals start as null so the finally block can tell whether each object was
			// actually created before it disposes it.
			System.Data.SQLite.SQLiteDataAdapter dsAdapter = null;
			DataTable dt = null;

			try
			{
				dt = new DataTable();
                // The ID is an int, so concatenating it can only produce a number in the WHERE
                // clause. The column list casts CALIBRATION_DATE and dateAndTime to VARCHAR and
                // data to BLOB, so the filled DataTable holds strings and a byte array for those
                // columns.
                dsAdapter = new System.Data.SQLite.SQLiteDataAdapter("SELECT " + SQLSelectAllValues + " FROM TYMPANOGRAM WHERE ID = " + ID, AudioConsole.BusinessLogic.DBManager.GetInstance.GetConnectionString);
                dsAdapter.Fill(dt);

			   	// Only the first row is mapped. If no row matches the ID, control falls through to
			   	// the null return at the end of the method.
			   	if ( dt!=null && (dt.Rows.Count>0) ){
                    // The mapped object copies its values out of the row before the finally block
                    // disposes the table, so the returned object does not depend on the table.
                    return MapDataRowToTympanogramObject(dt.Rows[0]);
				}
			}
			catch (Exception e){
				// A failed query or a failure while filling the table is shown to the user as the
				// full exception text, and the method then returns null.
				MessageBox.Show(e.ToString());
			}
			finally{
				// This runs after the return value has already been computed, so disposing the
				// table and adapter here does not affect what the caller receives.
				if (dt != null) dt.Dispose();
				if (dsAdapter != null) dsAdapter.Dispose();
			}

			// Reached when the ID matched no row or when an exception was caught above. Callers
			// must therefore handle a null result.
			return null;
		}

        // Encapsulates logic to map Data Row to domain object
        public AudioConsole.BusinessLogic.Concepts.Tympanogram MapDataRowToTympanogramObject(DataRow dr)
        {
            // Builds the object in a fixed order: metadata and custom fields first, then
            // instrument info, then the measurement data, and finally SyncSharedProperties. Any
            // exception at any step makes the whole mapping return null, so a single bad column
            // loses the entire record.
            AudioConsole.BusinessLogic.Concepts.Tympanogram Tympanogram = new AudioConsole.BusinessLogic.Concepts.Tympanogram();
            // Exceptions are caught for the whole body, and the result is a null return plus a
            // console message rather than a dialog. This lets GetTympanogram pass the null
            // straight back to its caller.
            try
            {
                //******************************************************************
                //METADATA
                Tympanogram.MapMetaData(dr);
                //The TP has Custom Fields, so a special method from the PM is used to load them:
                AudioConsole.BusinessLogic.PersistenceManager.GetInstance.LoadCustomFieldsForMeasurement(Tympanogram, dr);

                //******************************************************************
                //Tympanogram INSTRUMENT INFO DEFAULTS
                Tympanogram.InstrumentCalibrationDate = dr["CALIBRATION_DATE"].ToString();
                // ToString on a DBNull value yields an empty string, so missing instrument columns
                // become empty text rather than raising an error.
                Tympanogram.InstrumentSerialNumber = dr["SERIAL_NUMBER"].ToString();
                // The instrument type is stored as its raw text here. GetFriendlyType, which
                // reshapes such type strings, is not applied on this path.
                Tympanogram.InstrumentType = dr["TTYPE"].ToString();
                
                //******************************************************************
                //TYMPANOGRAM DATA
                if ((dr["hasBLOB"] != System.DBNull.Value) && ((Convert.ToInt32(dr["hasBLOB"])) == 1))
                {
                    //The LENGTH of a clean, valid Tymp BLOB buffer is 24934
                    //We can check for this length to make sure the Tymp is good
                    if ((dr["data"] as byte[]).Length == 24934)
                    {
                        // The BLOB path is taken only when hasBLOB is non-null, converts to 1, and
                        // the buffer has exactly the length tested above. If the data value is not
                        // a byte array, the as cast yields null, the Length read throws, and the
                        // outer catch turns that into a null result.
                        Tympanogram.Data = (byte[])dr["data"];
                        // Parse runs after Data is assigned, so it fills the curve, reflex and
                        // compliance properties from the buffer. This replaces all the per-column
                        // reads used by the other branches.
                        Tympanogram.Parse();
                    }//end if valid tymp from blob buffer
                    else
                    {
                        //parse the HEX-STRING values.
                        Tympanogram.LeftCompl.ComplCurve.HexString = dr["LT"].ToString();
                        // This branch handles a BLOB of the wrong length by reading the same
                        // per-field columns as the no-BLOB branch below, so both branches must be
                        // kept identical when either one changes.
                        Tympanogram.RightCompl.ComplCurve.HexString = dr["RT"].ToString();

                        //footer data
                        Tympanogram.ProbeFreq = FetchInt16Value(dr,"PRBFREQ");

                        //left-ipsi
                        Tympanogram.LeftIpsi500Hz.ReflexCurve.HexString = dr["LR05"].ToString();
                        // Each reflex curve is set from its own hex-string column, one column per
                        // stimulus frequency. ToString turns a DBNull into an empty string rather
                        // than throwing.
                        Tympanogram.LeftIpsi1000Hz.ReflexCurve.HexString = dr["LR10"].ToString();
                        Tympanogram.LeftIpsi2000Hz.ReflexCurve.HexString = dr["LR20"].ToString();
                        Tympanogram.LeftIpsi3000Hz.ReflexCurve.HexString = dr["LR30"].ToString();
                        Tympanogram.LeftIpsi4000Hz.ReflexCurve.HexString = dr["LR40"].ToString();

                        // Levels go through FetchInt16Value, so a null or blank column becomes 0
                        // and an unconvertible one becomes Int16.MinValue + 1, and neither case
                        // aborts the mapping.
                        Tympanogram.LeftIpsi500Hz.ReflexLevel = FetchInt16Value(dr,"LL05");
                        Tympanogram.LeftIpsi1000Hz.ReflexLevel = FetchInt16Value(dr,"LL10");
                        Tympanogram.LeftIpsi2000Hz.ReflexLevel = FetchInt16Value(dr,"LL20");
                        Tympanogram.LeftIpsi3000Hz.ReflexLevel = FetchInt16Value(dr,"LL30");
                        Tympanogram.LeftIpsi4000Hz.ReflexLevel = FetchInt16Value(dr,"LL40");

                        //LEFT-CONTRA 
                        Tympanogram.LeftContra500Hz.ReflexCurve.HexString = dr["LC05"].ToString();
                        Tympanogram.LeftContra1000Hz.ReflexCurve.HexString = dr["LC10"].ToString();
                        Tympanogram.LeftContra2000Hz.ReflexCurve.HexString = dr["LC20"].ToString();
                        Tympanogram.LeftContra3000Hz.ReflexCurve.HexString = dr["LC30"].ToString();
                        Tympanogram.LeftContra4000Hz.ReflexCurve.HexString = dr["LC40"].ToString();

                        // The left contra levels come from the RL-prefixed columns, not from
                        // columns named after LC. Keep that pairing when editing the column names.
                        Tympanogram.LeftContra500Hz.ReflexLevel = FetchInt16Value(dr,"RL05");
                        Tympanogram.LeftContra1000Hz.ReflexLevel = FetchInt16Value(dr,"RL10");
                        Tympanogram.LeftContra2000Hz.ReflexLevel = FetchInt16Value(dr,"RL20");
                        Tympanogram.LeftContra3000Hz.ReflexLevel = FetchInt16Value(dr,"RL30");
                        Tympanogram.LeftContra4000Hz.ReflexLevel = FetchInt16Value(dr,"RL40");


                        //LEFT-COMPL
                        Tympanogram.LeftCompl.Pressure =  FetchInt16Value(dr,"LMEP");
                        Tympanogram.LeftCompl.EarVolume = Convert.ToDouble(dr["LPVO"]);
                        Tympanogram.LeftCompl.TympWidth = FetchInt16Value(dr,"LTWI");
                        Tympanogram.LeftCompl.Compliance = Convert.ToDouble(dr["LCOM"]);


                        //RIGHT-Ipsi 
                        Tympanogram.RightIpsi500Hz.ReflexCurve.HexString = dr["RR05"].ToString();
                        Tympanogram.RightIpsi1000Hz.ReflexCurve.HexString = dr["RR10"].ToString();
                        Tympanogram.RightIpsi2000Hz.ReflexCurve.HexString = dr["RR20"].ToString();
                        Tympanogram.RightIpsi3000Hz.ReflexCurve.HexString = dr["RR30"].ToString();
                        Tympanogram.RightIpsi4000Hz.ReflexCurve.HexString = dr["RR40"].ToString();

                        // The right ipsi levels come from the LL columns with an _R suffix, not
                        // from RR-prefixed columns. The contra levels below follow the same suffix
                        // pattern with RL.
                        Tympanogram.RightIpsi500Hz.ReflexLevel = FetchInt16Value(dr,"LL05_R");
                        Tympanogram.RightIpsi1000Hz.ReflexLevel = FetchInt16Value(dr,"LL10_R");
                        Tympanogram.RightIpsi2000Hz.ReflexLevel = FetchInt16Value(dr,"LL20_R");
                        Tympanogram.RightIpsi3000Hz.ReflexLevel = FetchInt16Value(dr,"LL30_R");
                        Tympanogram.RightIpsi4000Hz.ReflexLevel = FetchInt16Value(dr,"LL40_R");

                        //RIGHT-Contra 
                        Tympanogram.RightContra500Hz.ReflexCurve.HexString = dr["RC05"].ToString();
                        Tympanogram.RightContra1000Hz.ReflexCurve.HexString = dr["RC10"].ToString();
                        Tympanogram.RightContra2000Hz.ReflexCurve.HexString = dr["RC20"].ToString();
                        Tympanogram.RightContra3000Hz.ReflexCurve.HexString = dr["RC30"].ToString();
                        Tympanogram.RightContra4000Hz.ReflexCurve.HexString = dr["RC40"].ToString();

                        // The right contra levels read the RL columns with an _R suffix, which
                        // mirrors the left contra levels that read the unsuffixed RL columns.
                        Tympanogram.RightContra500Hz.ReflexLevel =  FetchInt16Value(dr,"RL05_R");
                        Tympanogram.RightContra1000Hz.ReflexLevel = FetchInt16Value(dr,"RL10_R");
                        Tympanogram.RightContra2000Hz.ReflexLevel = FetchInt16Value(dr,"RL20_R");
                        Tympanogram.RightContra3000Hz.ReflexLevel = FetchInt16Value(dr,"RL30_R");
                        Tympanogram.RightContra4000Hz.ReflexLevel = FetchInt16Value(dr,"RL40_R");

                        //RIGHT-compl
                        Tympanogram.RightCompl.Pressure = FetchInt16Value(dr,"RMEP");
                        Tympanogram.RightCompl.EarVolume = Convert.ToDouble(dr["RPVO"]);
                        Tympanogram.RightCompl.TympWidth = FetchInt16Value(dr,"RTWI");
                        Tympanogram.RightCompl.Compliance = Convert.ToDouble(dr["RCOM"]);

                        //Ipsi
                        Tympanogram.LeftIpsi500Hz.ReflexResult = FetchInt16Value(dr,"LR05_RES");
                        // The reflex results are read in pairs of left and right for each
                        // frequency and ear type. Their column names follow the curve columns,
                        // with a _RES suffix added.
                        Tympanogram.RightIpsi500Hz.ReflexResult = FetchInt16Value(dr,"RR05_RES");

                        Tympanogram.LeftContra500Hz.ReflexResult = FetchInt16Value(dr,"LC05_RES");
                        Tympanogram.RightContra500Hz.ReflexResult = FetchInt16Value(dr,"RC05_RES");

                        Tympanogram.LeftIpsi1000Hz.ReflexResult = FetchInt16Value(dr,"LR10_RES");
                        Tympanogram.RightIpsi1000Hz.ReflexResult = FetchInt16Value(dr,"RR10_RES");
                        Tympanogram.LeftContra1000Hz.ReflexResult = FetchInt16Value(dr,"LC10_RES");
                        Tympanogram.RightContra1000Hz.ReflexResult = FetchInt16Value(dr,"RC10_RES");
 
                        Tympanogram.LeftIpsi2000Hz.ReflexResult = FetchInt16Value(dr,"LR20_RES");
                        Tympanogram.RightIpsi2000Hz.ReflexResult = FetchInt16Value(dr,"RR20_RES");
                        Tympanogram.LeftContra2000Hz.ReflexResult = FetchInt16Value(dr,"LC20_RES");
                        Tympanogram.RightContra2000Hz.ReflexResult = FetchInt16Value(dr,"RC20_RES");
 
                        Tympanogram.LeftIpsi3000Hz.ReflexResult = FetchInt16Value(dr,"LR30_RES");
                        Tympanogram.RightIpsi3000Hz.ReflexResult = FetchInt16Value(dr,"RR30_RES");
                        Tympanogram.LeftContra3000Hz.ReflexResult = FetchInt16Value(dr,"LC30_RES");
                        Tympanogram.RightContra3000Hz.ReflexResult = FetchInt16Value(dr,"RC30_RES");
 
                        Tympanogram.LeftIpsi4000Hz.ReflexResult = FetchInt16Value(dr,"LR40_RES");
                        Tympanogram.RightIpsi4000Hz.ReflexResult = FetchInt16Value(dr,"RR40_RES");
                        Tympanogram.LeftContra4000Hz.ReflexResult = FetchInt16Value(dr,"LC40_RES");
                        // After this last field is read, Encode is called so that the Data buffer
                        // is rebuilt from the properties just loaded. A later UpdateTympanogram
                        // can then store it as a BLOB.
                        Tympanogram.RightContra4000Hz.ReflexResult = FetchInt16Value(dr,"RC40_RES");

                        // Encode original format back again

                        Tympanogram.Encode();
                    }//end else invalid BLOB Buffer length, go back to old fashioned data parsing (input data is in HEX-STRING)
                }//end if has blob data converted to .NET byte[]
				//old dB-line base datastring format:
                else
                {
                    //parse the HEX-STRING values.
                    Tympanogram.LeftCompl.ComplCurve.HexString = dr["LT"].ToString();
                    // This is the branch for rows with hasBLOB null or not 1. Every value is
                    // rebuilt from individual columns in the same order as the wrong-length BLOB
                    // branch above.
                    Tympanogram.RightCompl.ComplCurve.HexString = dr["RT"].ToString();

                    //footer data
                    Tympanogram.ProbeFreq = FetchInt16Value(dr,"PRBFREQ");

                    //left-ipsi
                    Tympanogram.LeftIpsi500Hz.ReflexCurve.HexString = dr["LR05"].ToString();
                    Tympanogram.LeftIpsi1000Hz.ReflexCurve.HexString = dr["LR10"].ToString();
                    Tympanogram.LeftIpsi2000Hz.ReflexCurve.HexString = dr["LR20"].ToString();
                    Tympanogram.LeftIpsi3000Hz.ReflexCurve.HexString = dr["LR30"].ToString();
                    Tympanogram.LeftIpsi4000Hz.ReflexCurve.HexString = dr["LR40"].ToString();

                    // As in the other branch, missing or blank level columns become 0, and
                    // unparsable ones become Int16.MinValue + 1.
                    Tympanogram.LeftIpsi500Hz.ReflexLevel = FetchInt16Value(dr,"LL05");
                    Tympanogram.LeftIpsi1000Hz.ReflexLevel = FetchInt16Value(dr,"LL10");
                    Tympanogram.LeftIpsi2000Hz.ReflexLevel = FetchInt16Value(dr,"LL20");
                    Tympanogram.LeftIpsi3000Hz.ReflexLevel = FetchInt16Value(dr,"LL30");
                    Tympanogram.LeftIpsi4000Hz.ReflexLevel = FetchInt16Value(dr,"LL40");

                    //LEFT-CONTRA 
                    Tympanogram.LeftContra500Hz.ReflexCurve.HexString = dr["LC05"].ToString();
                    Tympanogram.LeftContra1000Hz.ReflexCurve.HexString = dr["LC10"].ToString();
                    Tympanogram.LeftContra2000Hz.ReflexCurve.HexString = dr["LC20"].ToString();
                    Tympanogram.LeftContra3000Hz.ReflexCurve.HexString = dr["LC30"].ToString();
                    Tympanogram.LeftContra4000Hz.ReflexCurve.HexString = dr["LC40"].ToString();

                    // Left contra levels again come from the unsuffixed RL columns, the same
                    // mapping as in the wrong-length BLOB branch.
                    Tympanogram.LeftContra500Hz.ReflexLevel =  FetchInt16Value(dr,"RL05");
                    Tympanogram.LeftContra1000Hz.ReflexLevel = FetchInt16Value(dr,"RL10");
                    Tympanogram.LeftContra2000Hz.ReflexLevel = FetchInt16Value(dr,"RL20");
                    Tympanogram.LeftContra3000Hz.ReflexLevel = FetchInt16Value(dr,"RL30");
                    Tympanogram.LeftContra4000Hz.ReflexLevel = FetchInt16Value(dr,"RL40");


                    //LEFT-COMPL
                    Tympanogram.LeftCompl.Pressure =  FetchInt16Value(dr,"LMEP");
                    // A null ear volume or compliance column throws here, which causes the record
                    // to be returned as null.
                    Tympanogram.LeftCompl.EarVolume = Convert.ToDouble(dr["LPVO"]);
                    Tympanogram.LeftCompl.TympWidth = FetchInt16Value(dr,"LTWI");
                    Tympanogram.LeftCompl.Compliance = Convert.ToDouble(dr["LCOM"]);


                    //RIGHT-Ipsi 
                    Tympanogram.RightIpsi500Hz.ReflexCurve.HexString = dr["RR05"].ToString();
                    Tympanogram.RightIpsi1000Hz.ReflexCurve.HexString = dr["RR10"].ToString();
                    Tympanogram.RightIpsi2000Hz.ReflexCurve.HexString = dr["RR20"].ToString();
                    Tympanogram.RightIpsi3000Hz.ReflexCurve.HexString = dr["RR30"].ToString();
                    Tympanogram.RightIpsi4000Hz.ReflexCurve.HexString = dr["RR40"].ToString();

                    Tympanogram.RightIpsi500Hz.ReflexLevel = FetchInt16Value(dr,"LL05_R");
                    Tympanogram.RightIpsi1000Hz.ReflexLevel = FetchInt16Value(dr,"LL10_R");
                    Tympanogram.RightIpsi2000Hz.ReflexLevel = FetchInt16Value(dr,"LL20_R");
                    Tympanogram.RightIpsi3000Hz.ReflexLevel = FetchInt16Value(dr,"LL30_R");
                    Tympanogram.RightIpsi4000Hz.ReflexLevel = FetchInt16Value(dr,"LL40_R");

                    //RIGHT-Contra 
                    Tympanogram.RightContra500Hz.ReflexCurve.HexString = dr["RC05"].ToString();
                    Tympanogram.RightContra1000Hz.ReflexCurve.HexString = dr["RC10"].ToString();
                    Tympanogram.RightContra2000Hz.ReflexCurve.HexString = dr["RC20"].ToString();
                    Tympanogram.RightContra3000Hz.ReflexCurve.HexString = dr["RC30"].ToString();
                    Tympanogram.RightContra4000Hz.ReflexCurve.HexString = dr["RC40"].ToString();

                    // Right contra levels use the RL columns with the _R suffix, the same mapping
                    // as in the wrong-length BLOB branch.
                    Tympanogram.RightContra500Hz.ReflexLevel =  FetchInt16Value(dr,"RL05_R");
                    Tympanogram.RightContra1000Hz.ReflexLevel = FetchInt16Value(dr,"RL10_R");
                    Tympanogram.RightContra2000Hz.ReflexLevel = FetchInt16Value(dr,"RL20_R");
                    Tympanogram.RightContra3000Hz.ReflexLevel = FetchInt16Value(dr,"RL30_R");
                    Tympanogram.RightContra4000Hz.ReflexLevel = FetchInt16Value(dr,"RL40_R");

                    //RIGHT-compl
                    Tympanogram.RightCompl.Pressure = FetchInt16Value(dr,"RMEP");
                    // Same double conversions as for the left ear, with the same behavior: a
                    // DBNull value aborts the mapping.
                    Tympanogram.RightCompl.EarVolume = Convert.ToDouble(dr["RPVO"]);
                    Tympanogram.RightCompl.TympWidth = FetchInt16Value(dr,"RTWI");
                    Tympanogram.RightCompl.Compliance = Convert.ToDouble(dr["RCOM"]);

                    //Ipsi
                    Tympanogram.LeftIpsi500Hz.ReflexResult = FetchInt16Value(dr,"LR05_RES");
                    Tympanogram.RightIpsi500Hz.ReflexResult = FetchInt16Value(dr,"RR05_RES");

                    Tympanogram.LeftContra500Hz.ReflexResult = FetchInt16Value(dr,"LC05_RES");
                    Tympanogram.RightContra500Hz.ReflexResult = FetchInt16Value(dr,"RC05_RES");

                    Tympanogram.LeftIpsi1000Hz.ReflexResult = FetchInt16Value(dr,"LR10_RES");
                    Tympanogram.RightIpsi1000Hz.ReflexResult = FetchInt16Value(dr,"RR10_RES");
                    Tympanogram.LeftContra1000Hz.ReflexResult = FetchInt16Value(dr,"LC10_RES");
                    Tympanogram.RightContra1000Hz.ReflexResult = FetchInt16Value(dr,"RC10_RES");
 
                    Tympanogram.LeftIpsi2000Hz.ReflexResult = FetchInt16Value(dr,"LR20_RES");
                    Tympanogram.RightIpsi2000Hz.ReflexResult = FetchInt16Value(dr,"RR20_RES");
                    Tympanogram.LeftContra2000Hz.ReflexResult = FetchInt16Value(dr,"LC20_RES");
                    Tympanogram.RightContra2000Hz.ReflexResult = FetchInt16Value(dr,"RC20_RES");
 
                    Tympanogram.LeftIpsi3000Hz.ReflexResult = FetchInt16Value(dr,"LR30_RES");
                    Tympanogram.RightIpsi3000Hz.ReflexResult = FetchInt16Value(dr,"RR30_RES");
                    Tympanogram.LeftContra3000Hz.ReflexResult = FetchInt16Value(dr,"LC30_RES");
                    Tympanogram.RightContra3000Hz.ReflexResult = FetchInt16Value(dr,"RC30_RES");
 
                    Tympanogram.LeftIpsi4000Hz.ReflexResult = FetchInt16Value(dr,"LR40_RES");
                    Tympanogram.RightIpsi4000Hz.ReflexResult = FetchInt16Value(dr,"RR40_RES");
                    Tympanogram.LeftContra4000Hz.ReflexResult = FetchInt16Value(dr,"LC40_RES");
                    // This is the final per-field read. The Encode call that follows packs the
                    // loaded values into Data, so the object leaves this method with a filled
                    // buffer on every successful path.
                    Tympanogram.RightContra4000Hz.ReflexResult = FetchInt16Value(dr,"RC40_RES");

                    // Encode original format back again
					
                    Tympanogram.Encode();
                }
				
				//******************************************************************
                Tympanogram.SyncSharedProperties();
                // SyncSharedProperties runs only after all three data paths have finished, so it
                // sees the final curve and summary values whichever branch was taken.
                return Tympanogram;
            }
            catch (Exception e)
            {
                // The text goes to the console, not to a message box, so a mapping failure is
                // silent in the user interface. The only visible result is the null return.
                Console.WriteLine(e.ToString() + "From SQLiteTympGateway");
                
				// Returning null here matches the behavior of GetTympanogram when no row matches,
				// so callers cannot tell a missing record from a row that failed to map.
				return null;
            }
        }


        // ---------------------------------------------------------------------------------
        private System.Int16 FetchInt16Value(System.Data.DataRow dr, string drName) 
        {
            // The 0 assigned here is overwritten on every path, so this initial value never
            // reaches the caller.
            System.Int16 retVal = 0;

            try 
            {
                // DBNull, an empty string and an all-whitespace value all count as absent and give
                // 0. For example, "  " trims to empty and returns 0, while "12" converts to 12.
                if ((System.DBNull.Value.Equals(dr[drName]))||(!(dr[drName].ToString().Trim() != string.Empty)))
                    retVal = 0;
                else 
                    retVal = Convert.ToInt16(dr[drName]);
            }
            catch (System.Exception) 
            {
                // Any conversion failure returns Int16.MinValue + 1, which is -32767. For example,
                // "abc" gives a FormatException and "70000" gives an OverflowException, and both
                // return -32767, so this value is distinct from the 0 used for a blank column.
                retVal = System.Int16.MinValue + 1; //smallest possible 16 bit int + 1, indicates "Not Measured" value in OLD info.cfg files.
            }

            // The method never throws for a conversion failure, so callers can read many columns
            // in a row without a try block around each read.
            return retVal;

        }//end FetchInt16Value
        // ---------------------------------------------------------------------------------
        // Find all of a patient's tympanograms.
		public DataTable GetPatientTympanograms(Int32 recID)
        {
			// Returns the raw rows instead of domain objects, with the newest first because the
			// query orders by ID descending.
			System.Data.SQLite.SQLiteDataAdapter dsAdapter = null;
			DataTable dt = null;
			
            try
			{
				dt = new DataTable();
                // recID is an Int32, so only a number is placed into the WHERE clause. The same
                // column list as GetTympanogram is used, so the table has the same shape.
                dsAdapter = new System.Data.SQLite.SQLiteDataAdapter("SELECT " + SQLSelectAllValues + " FROM TYMPANOGRAM WHERE patientRecID = " + recID + " order by ID desc", AudioConsole.BusinessLogic.DBManager.GetInstance.GetConnectionString);
                dsAdapter.Fill(dt);

                // Each row's dateAndTime column is rewritten from its separate date and time
                // parts, so callers see a timestamp assembled from those parts rather than the
                // stored value.
                foreach (DataRow dr in dt.Rows)
                {
                    // Each part goes through ToString and then Convert.ToInt32, so a DBNull part
                    // becomes an empty string and throws. An out-of-range part, such as month 0,
                    // makes the DateTime constructor throw. Either case ends in the catch block
                    // and a null result.
                    DateTime dateAndTime = new DateTime(Convert.ToInt32(dr["dateYear"].ToString()), Convert.ToInt32(dr["dateMonth"].ToString()), Convert.ToInt32(dr["dateDay"].ToString()), Convert.ToInt32(dr["timeHour"].ToString()), Convert.ToInt32(dr["timeMinute"].ToString()), Convert.ToInt32(dr["timeSecond"].ToString()));
                    // The column was cast to VARCHAR in the query, so it can hold this text.
                    // DateTime.ToString uses the current culture's format.
                    dr["dateAndTime"] = dateAndTime.ToString();
                }


                // The finally block below disposes the table after this return value is chosen but
                // before the caller receives it.
                return dt;
			}
			catch (Exception e){
				// Any failure, including one bad date in a single row, discards the whole result
				// and returns null after showing the exception.
				MessageBox.Show(e.ToString());
				return null;
			}
			finally{
				// Disposal is guarded by null checks because the exception may occur before the
				// table or the adapter exists.
				if (dt != null) dt.Dispose();
				if (dsAdapter != null) dsAdapter.Dispose();
			}
        }
	    
        // Update latest tympanogram reference on the given patient: writes the tympanogram's
        // date and time onto the patient's denormalized lastTympanogram fields
        protected int UpdateLatestTympanogramOnPatient(AudioConsole.BusinessLogic.Concepts.Tympanogram t)
        {
			// Called after a tympanogram is inserted or updated. It copies that tympanogram's date
			// and time parts onto the Patient row with a matching recID.
			System.Data.SQLite.SQLiteConnection sqliteCon = null;
			System.Data.SQLite.SQLiteCommand sqliteCmd = null;
			
            // The values are integer date parts and a record ID, so concatenating them produces
            // numeric SQL literals. A null Patient or DateAndTime would throw and return -1.
            try{
                // denormalize last tympanogram date onto patient
                // Create sql
                String sql = "UPDATE Patient SET " +
                    "lastTympanogramYear=" + t.DateAndTime.Year + "," +
                    "lastTympanogramMonth=" + t.DateAndTime.Month + "," +
                    "lastTympanogramDay=" + t.DateAndTime.Day + "," +
                    "lastTympanogramHour=" + t.DateAndTime.Hour + "," +
                    "lastTympanogramMinute=" + t.DateAndTime.Minute + "," +
                    "lastTympanogramSecond=" + t.DateAndTime.Second + 
                    " where recID = " + t.Patient.RecID;

                // Create Objects
                sqliteCon = new System.Data.SQLite.SQLiteConnection(AudioConsole.BusinessLogic.DBManager.GetInstance.GetConnectionString);
                // This opens a separate connection from the caller's, so the patient update is not
                // part of the same transaction as the tympanogram write.
                sqliteCmd = new System.Data.SQLite.SQLiteCommand(sql, sqliteCon);
					
                // Execute command
                sqliteCon.Open();
                // The affected-row count is ignored, so a recID that matches no patient still
                // returns 1.
                sqliteCmd.ExecuteNonQuery();
                // This status is not checked by CreateTympanogram or UpdateTympanogram, so those
                // methods report 1 even when this step fails. Its only visible signal is the
                // message box.
                return 1;
            }
            catch (Exception e)
            {
                // Errors are shown to the user, and -1 is returned.
                MessageBox.Show(e.ToString());
                return -1;
            }
			finally{
				if (sqliteCmd != null) sqliteCmd.Dispose();
				if (sqliteCon != null) sqliteCon.Dispose();
			}			
         }

        // ---------------------------------------------------------------------------------
        public virtual int CreateTympanogram(AudioConsole.BusinessLogic.Concepts.Tympanogram t)
        {
            // The connection and an empty command are created before the try block, so a failure
            // in these constructors reaches the caller as an exception instead of -1.
            System.Data.SQLite.SQLiteConnection sqliteCon = new System.Data.SQLite.SQLiteConnection(AudioConsole.BusinessLogic.DBManager.GetInstance.GetConnectionString);
            System.Data.SQLite.SQLiteCommand sqliteCmd = new System.Data.SQLite.SQLiteCommand();
            
			// Encode runs before the parameters are bound, so t.Data, which is read for @data,
			// reflects the object's current property values.
			try{
                //Add Tympanogram Summary values to datastring property
                t.Encode();

                //Creates insert Tympanogram sql, opens connection and executes query
                string sql = "INSERT INTO Tympanogram ("+
                            "dateYear,dateMonth,dateDay,timeHour,timeMinute,timeSecond,"+
                            "patientRecID,patientID,patientAge,"+
                            "operatorID,operatorName,operatorPhone,operatorStreet,operatorCity,operatorPostalCode,operatorCountry,operatorClinic,"+
                            "testMethod,notes,measureType,firmSchool,department,customFieldData,"+
                            "TTYPE, SERIAL_NUMBER, CALIBRATION_DATE, hasBLOB, data) \r\n" +
                        "VALUES (@dateYear,@dateMonth,@dateDay,@timeHour,@timeMinute,@timeSecond,"+
                            "@patientRecID,@patientID,@patientAge,"+
                            "@operatorID,@operatorName,@operatorPhone,@operatorStreet,@operatorCity,@operatorPostalCode,@operatorCountry,@operatorClinic,"+
                            "@testMethod,@notes,@measureType,@firmSchool,@department,@customFieldData,"+
                            "@TTYPE, @SERIAL_NUMBER, @CALIBRATION_DATE, @hasBLOB, @data)";


                // Create Objects
                sqliteCmd = new System.Data.SQLite.SQLiteCommand(sql, sqliteCon);

                //Insert Parameters:
                //METADATA
                sqliteCmd.Parameters.AddWithValue("@dateYear", t.DateAndTime.Year);
                // The timestamp is stored as six separate integer columns, which is the form
                // GetPatientTympanograms reassembles into a DateTime.
                sqliteCmd.Parameters.AddWithValue("@dateMonth", t.DateAndTime.Month);
                sqliteCmd.Parameters.AddWithValue("@dateDay", t.DateAndTime.Day);
                sqliteCmd.Parameters.AddWithValue("@timeHour", t.DateAndTime.Hour);
                sqliteCmd.Parameters.AddWithValue("@timeMinute", t.DateAndTime.Minute);
                sqliteCmd.Parameters.AddWithValue("@timeSecond", t.DateAndTime.Second);
                //
                sqliteCmd.Parameters.AddWithValue("@patientRecID", t.Patient.RecID);
                // A null Patient throws here, and the catch block turns that into a message box
                // and a -1 result.
                sqliteCmd.Parameters.AddWithValue("@patientID", t.Patient.ID);
                // The age is computed at write time and stored, so it is not recalculated when the
                // row is read back later.
                sqliteCmd.Parameters.AddWithValue("@patientAge", t.Patient.CalculateAge());
                //
                sqliteCmd.Parameters.AddWithValue("@operatorID", t.Operator.ID);
                // The operator's details are copied into this row, so later edits to the operator
                // do not change tympanograms that are already stored.
                sqliteCmd.Parameters.AddWithValue("@operatorName", t.Operator.Name.ToString());
                sqliteCmd.Parameters.AddWithValue("@operatorPhone", t.Operator.PhoneNumber);
                sqliteCmd.Parameters.AddWithValue("@operatorStreet", t.Operator.Address.Street);
                sqliteCmd.Parameters.AddWithValue("@operatorCity", t.Operator.Address.City);
                sqliteCmd.Parameters.AddWithValue("@operatorPostalCode", t.Operator.Address.PostalCode);
                sqliteCmd.Parameters.AddWithValue("@operatorCountry", t.Operator.Address.Country);
                sqliteCmd.Parameters.AddWithValue("@operatorClinic", t.Operator.FirmSchool);
                //
                sqliteCmd.Parameters.AddWithValue("@testMethod", t.TestMethod);
                sqliteCmd.Parameters.AddWithValue("@notes", t.Notes);
                // Every row written by this method gets the ImpedanceSession measure type,
                // whatever the object holds.
                sqliteCmd.Parameters.AddWithValue("@measureType", (int)MeasureTypes.ImpedanceSession);
                sqliteCmd.Parameters.AddWithValue("@firmSchool", t.FirmSchool);
                sqliteCmd.Parameters.AddWithValue("@department", t.Department);
                // The custom fields are serialized by PersistenceManager into one column. On read,
                // LoadCustomFieldsForMeasurement is given the row to restore them.
                sqliteCmd.Parameters.AddWithValue("@customFieldData", PersistenceManager.GetInstance.SerializeCustomFieldValues(t.CustomFields) );
                
                //Tympanogram INSTRUMENT INFO
                sqliteCmd.Parameters.AddWithValue("@TTYPE", t.InstrumentType);
                // The anamneseData column is not part of this INSERT, so it is set only by
                // UpdateTympanogram.
                sqliteCmd.Parameters.AddWithValue("@SERIAL_NUMBER", t.InstrumentSerialNumber);
                sqliteCmd.Parameters.AddWithValue("@CALIBRATION_DATE", t.InstrumentCalibrationDate);

                //BLOB DATA
                sqliteCmd.Parameters.AddWithValue("@hasBLOB", 1);
                // hasBLOB is always 1 here, so on read these rows take the BLOB branch, where
                // Parse is used only if the buffer length matches.
                sqliteCmd.Parameters.AddWithValue("@data", t.Data);
                
                //DB DML
                sqliteCon.Open();
                // The patient's last-tympanogram fields are updated only after this insert
                // succeeds, because an exception here skips straight to the catch block.
                sqliteCmd.ExecuteNonQuery();

                // Update last tymp on Patient object.
                UpdateLatestTympanogramOnPatient(t);

                // The new row's ID is not read back, so callers that need it must query for it.
                return 1;
			 }
			 catch (Exception e){
				// Any failure is shown as the full exception text and returned as -1. If the
				// failure happened after the insert, the row may already be stored.
				MessageBox.Show(e.ToString());
				return -1;
			 }
			 finally{
				if (sqliteCmd != null) sqliteCmd.Dispose();
				if (sqliteCon != null) sqliteCon.Dispose();
			 }
        }
        // ---------------------------------------------------------------------------------
		public Int32 DeleteTympanogram(Int32 id) 
		{
			// Both locals start as null so the finally block only disposes the objects that were
			// actually created.
			System.Data.SQLite.SQLiteConnection sqliteCon = null;
			System.Data.SQLite.SQLiteCommand sqliteCmd = null;
			
            try{
                // Create Objects
                sqliteCon = new System.Data.SQLite.SQLiteConnection(AudioConsole.BusinessLogic.DBManager.GetInstance.GetConnectionString);
                // id is an Int32, so only a number goes into the WHERE clause. Patient summary
                // fields are not updated when a row is deleted.
                sqliteCmd = new System.Data.SQLite.SQLiteCommand("DELETE FROM TYMPANOGRAM WHERE ID=" + id, sqliteCon);

                // Open connection and execute query
                sqliteCon.Open();
                // The affected-row count is ignored, so deleting an ID that does not exist still
                // reports 1.
                sqliteCmd.ExecuteNonQuery();

                // 1 means the statement ran without error, not that a row was removed.
                return 1;
			}
			catch (Exception e){
				MessageBox.Show(e.ToString());
				return -1;
			}
			finally{
				if (sqliteCmd != null) sqliteCmd.Dispose();
				if (sqliteCon != null) sqliteCon.Dispose();
			}
        }

		/// <summary>
		/// Removes every tympanogram whose patientRecID matches. It returns 1 even when the patient
		/// has none, and -1 after showing the exception when the statement fails.
		/// </summary>
		public Int32 DeletePatientTympanograms(Int32 patientRecID) 
		{
			System.Data.SQLite.SQLiteConnection sqliteCon = null;
			System.Data.SQLite.SQLiteCommand sqliteCmd = null;
			
            try{
                // Create Objects
                sqliteCon = new System.Data.SQLite.SQLiteConnection(AudioConsole.BusinessLogic.DBManager.GetInstance.GetConnectionString);
                // The ID is an Int32, so concatenation only places a number in the WHERE clause.
                sqliteCmd = new System.Data.SQLite.SQLiteCommand("DELETE FROM TYMPANOGRAM WHERE patientRecID=" + patientRecID, sqliteCon);

                // Open connection and execute query
                sqliteCon.Open();
                sqliteCmd.ExecuteNonQuery();

                return 1;
			}
			catch (Exception e){
				MessageBox.Show(e.ToString());
				return -1;
			}
			finally{
				if (sqliteCmd != null) sqliteCmd.Dispose();
				if (sqliteCon != null) sqliteCon.Dispose();
			}
        }

        // ---------------------------------------------------------------------------------
        public virtual int UpdateTympanogram(AudioConsole.BusinessLogic.Concepts.Tympanogram t)
        {
            
            // As in CreateTympanogram, these objects are created before the try block, so a
            // failure in their constructors is not converted to -1.
            System.Data.SQLite.SQLiteConnection sqliteCon = new System.Data.SQLite.SQLiteConnection(  DBManager.GetInstance.GetConnectionString );
            System.Data.SQLite.SQLiteCommand sqliteCmd = new System.Data.SQLite.SQLiteCommand();
			

			// Encode must come before @data is bound, so the stored buffer matches the object's
			// current properties.
			try{
                //Add Tympanogram Summary values to datastring property
                t.Encode();

                // hasBLOB is not in this SET list, so a row keeps its existing flag. A row that
                // was stored without a BLOB keeps being read through the per-column branch even
                // after its data column is written here.
                string sql = "UPDATE Tympanogram SET " + 
                        // FILE HEADER TO BE UPDATED TOGETHER:
                  "dateYear = @dateYear," +
                  "dateMonth = @dateMonth," +
                  "dateDay = @dateDay," +
                  "timeHour = @timeHour," +
                  "timeMinute = @timeMinute," +
                  "timeSecond = @timeSecond," +
                  "patientRecID = @patientRecID," +
                  "patientID = @patientID," +                  
                  "patientAge = @patientAge," +
                  "operatorID = @operatorID," +
                  "operatorName = @operatorName," +
                  "operatorPhone = @operatorPhone," +
                  "operatorStreet = @operatorStreet," +
                  "operatorCity = @operatorCity," +
                  "operatorPostalCode = @operatorPostalCode," +
                  "operatorCountry = @operatorCountry," +
                  "operatorClinic = @operatorClinic," +
                  "testMethod = @testMethod," +
                  "notes = @notes," +
                  "measureType = @measureType," +                  
                  "firmSchool = @firmSchool," +
                  "department = @department," +
                  "customFieldData = @customFieldData," +
                  "anamneseData = @anamneseData," +
                  
                  // INSTRUMENT INFO TO UPDATE
                  "TTYPE = @TTYPE," +
                  "SERIAL_NUMBER = @SERIAL_NUMBER," +
                  "CALIBRATION_DATE = @CALIBRATION_DATE," +

                  //DATA TO UPDATE
                  "data = @data " +
                  

                  "WHERE ID = @ID";

                
                // Create Objects
                sqliteCmd = new System.Data.SQLite.SQLiteCommand(sql, sqliteCon);
                
                // Add parameters
                //FILE HEADER
                    sqliteCmd.Parameters.AddWithValue("@dateYear", t.DateAndTime.Year);
                    sqliteCmd.Parameters.AddWithValue("@dateMonth", t.DateAndTime.Month);
                    sqliteCmd.Parameters.AddWithValue("@dateDay", t.DateAndTime.Day);
                    sqliteCmd.Parameters.AddWithValue("@timeHour", t.DateAndTime.Hour);
                    sqliteCmd.Parameters.AddWithValue("@timeMinute", t.DateAndTime.Minute);
                    sqliteCmd.Parameters.AddWithValue("@timeSecond", t.DateAndTime.Second);
                    sqliteCmd.Parameters.AddWithValue("@patientRecID", t.Patient.RecID);
                    sqliteCmd.Parameters.AddWithValue("@patientID", t.Patient.ID);
                    // The patient's age is recalculated on each update, so it reflects the time of
                    // saving, not the time of the original measurement.
                    sqliteCmd.Parameters.AddWithValue("@patientAge", t.Patient.CalculateAge());


                    //OPERATOR KEYS
                    sqliteCmd.Parameters.AddWithValue("@operatorID", t.Operator.ID);
                
                    // The operator's details are copied again on update, so the row takes the
                    // operator's current values.
                    sqliteCmd.Parameters.AddWithValue("@operatorName", t.Operator.Name.ToString());
                    sqliteCmd.Parameters.AddWithValue("@operatorPhone", t.Operator.PhoneNumber);
                    sqliteCmd.Parameters.AddWithValue("@operatorStreet", t.Operator.Address.Street);
                    sqliteCmd.Parameters.AddWithValue("@operatorCity", t.Operator.Address.City);
                    sqliteCmd.Parameters.AddWithValue("@operatorPostalCode", t.Operator.Address.PostalCode);
                    sqliteCmd.Parameters.AddWithValue("@operatorCountry", t.Operator.Address.Country);
                    sqliteCmd.Parameters.AddWithValue("@operatorClinic", t.Operator.FirmSchool);

                    sqliteCmd.Parameters.AddWithValue("@testMethod", t.TestMethod);
                    sqliteCmd.Parameters.AddWithValue("@notes", t.Notes);
                    // The measure type is reset to ImpedanceSession on every update.
                    sqliteCmd.Parameters.AddWithValue("@measureType", (int) MeasureTypes.ImpedanceSession);
                    sqliteCmd.Parameters.AddWithValue("@firmSchool", t.FirmSchool);
                    sqliteCmd.Parameters.AddWithValue("@department", t.Department);
                    sqliteCmd.Parameters.AddWithValue("@customFieldData", PersistenceManager.GetInstance.SerializeCustomFieldValues(t.CustomFields) );
                    // anamneseData is written only by this method, and it is also read back
                    // through the column list.
                    sqliteCmd.Parameters.AddWithValue("@anamneseData", t.AnamneseData);

                    //INSTRUMENT INFO
                    sqliteCmd.Parameters.AddWithValue("@TTYPE", t.InstrumentType);
                    sqliteCmd.Parameters.AddWithValue("@SERIAL_NUMBER", t.InstrumentSerialNumber);
                    sqliteCmd.Parameters.AddWithValue("@CALIBRATION_DATE", t.InstrumentCalibrationDate);
                    
                    // The buffer written here is the one Encode just rebuilt, which replaces
                    // whatever was stored before.
                    sqliteCmd.Parameters.AddWithValue("@data", t.Data);
                
                    // The row is matched by t.ID. If no row has that ID, nothing changes, yet the
                    // method still updates the patient and returns 1.
                    sqliteCmd.Parameters.AddWithValue("@ID", t.ID);
                


                // The connection is opened only after all parameters are bound, so a null
                // reference while binding fails before any SQL runs.
                sqliteCon.Open();
                // The affected-row count is ignored, so the method cannot tell an updated row from
                // a missing one.
                sqliteCmd.ExecuteNonQuery();

                // Update last tymp on Patient object.
                UpdateLatestTympanogramOnPatient(t);

                // As with insert, the return value of the patient update is not checked, so 1 is
                // returned even if that step showed an error.
                return 1;
            }
			catch (Exception e){
				MessageBox.Show(e.ToString());
				return -1;
			}
			finally{
				if (sqliteCmd != null) sqliteCmd.Dispose();
				if (sqliteCon != null) sqliteCon.Dispose();
			}
        }

		/// <summary>
		/// Builds a display name by prefixing the brand string to the part of the type that follows
		/// a known marker. For example, "XUSB45" becomes the brand, a space, and "USB-45". If no
		/// marker is found, the result is the brand followed by a space.
		/// </summary>
		private string GetFriendlyType(string type)
		{
			string actual = "";
			// TSM is tested before SM because "SM" also occurs inside "TSM". With the order
			// reversed, "TSM3" would give "SM-3" instead of "TSM-3".
			if (type.IndexOf("USB") != -1)
				actual = "USB-" + type.Substring(type.IndexOf("USB") + 3);
			else if (type.IndexOf("TSM") != -1)
				actual = "TSM-" + type.Substring(type.IndexOf("TSM") + 3);
			else if (type.IndexOf("SM") != -1)
				actual = "SM-" + type.Substring(type.IndexOf("SM") + 2);
				
			// The brand string comes from SetupManager. A null type would throw at the first
			// IndexOf call.
			return SetupManager.GetInstance.BrandString + " " + actual;
		}
    } // end class
    #endregion


  //====================================================================================
  // End of Namespace


}//end namespace
