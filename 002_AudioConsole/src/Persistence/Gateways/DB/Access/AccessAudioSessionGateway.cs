/*
 * Stores a new audiogram session in an Access database through OleDb and returns 1 on success or
 * -1 on any exception. CreateAudioSession builds one INSERT from the session's own insert string
 * and binds the metadata, instrument and encoded data parameters. It then adds 176 pure-tone
 * values: a level, a status, a masking level and a masking flag for each of four outputs at eleven
 * frequencies. The insert and Select @@Identity run on the same open connection, the new ID is
 * written back into the session, and the session is then passed to UpdateLatestAudiogramOnPatient.
 */
using System;
using System.Data.OleDb;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Persistence.Gateways.DB.Odbc;

namespace AudioConsole.Persistence.Gateways.DB.Access
{
    /// <summary>
    /// This class servers as a Gateway to the data store.
    /// </summary>
    public class AccessAudioSessionGateway : OdbcAudioSessionGateway
    {

        #region Private Members

        AudioConsole.Interfaces.IPatientDBGateway _patientGateway = PersistenceManager.GetInstance.GetPatientDBGateway();
        DBManager dm = DBManager.GetInstance;
        /// <summary>
        /// Created when the type is initialized, and the instance field initializers above run for
        /// it as well, so first use of the class already calls PersistenceManager.GetInstance and
        /// DBManager.GetInstance.
        /// </summary>
        private static AccessAudioSessionGateway _instance = new AccessAudioSessionGateway();

        #endregion

        #region Constructor

        /// <summary>
        /// This is the only constructor.
        /// </summary>
        public AccessAudioSessionGateway() { }

        /// <summary>
        /// Returns the shared instance, although the public constructor still allows separate
        /// instances.
        /// </summary>
        public static AccessAudioSessionGateway GetInstance
        {
            get { return _instance; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// This method creates an audiogram on the database.
        /// </summary>
        /// <param name="sa">An audiogram.</param>
        /// <returns>-1 if the request could not been handled; 1 if successful.</returns>
        public override int CreateAudioSession(AudioSession sa) {
            // A new connection is made for each call and disposed in the finally block whether the
            // insert succeeds or fails.
            OleDbConnection conn = new OleDbConnection(DBManager.GetInstance.GetOleDbConnectionString);
            OleDbCommand cmd = new OleDbCommand();

            try
            {
                // Run right after the insert on the same connection, this returns the identity
                // value Access generated for that insert, so both commands must share one open
                // connection.
                String Query = "Select @@Identity";

                // OleDb binds parameters by position, not by name, so the placeholders from
                // GetInsertString must appear in exactly the order the parameters are added:
                // metadata, instrument values, hasBLOB, data, privateData, then the eight
                // audiogram blocks.
                cmd = new OleDbCommand(sa.GetInsertString("Audiogram"), conn);

                sa.AddMetaDataParameters(cmd);
                
                cmd.Parameters.AddWithValue("@ATYPE", sa.InstrumentType);
                cmd.Parameters.AddWithValue("@SERIAL_NUMBER", sa.InstrumentSerialNumber);
                cmd.Parameters.AddWithValue("@CALIBRATION_DATE", sa.InstrumentCalibrationDate);
                
                // hasBLOB is always the string "1", and EncodeData runs before Data and
                // PrivateData are read.
                cmd.Parameters.AddWithValue("@hasBLOB", "1");
                sa.EncodeData();
                cmd.Parameters.AddWithValue("@data", sa.Data);
                cmd.Parameters.AddWithValue("@privateData", sa.PrivateData);

                int audioID;
                
                // Curve point idx is stored under tmpFreqs[idx], so each curve needs at least 11
                // points in this frequency order.
                String[] tmpFreqs = new String[] { "125", "250", "500", "750", "1000", "1500","2000", "3000","4000","6000","8000"};
                String tmpMaskPrefix = "MASK_";

                int tmpInt = 0;               

                // In each pattern {0} is empty for the threshold or MASK_ for masking, and {1} is
                // the frequency. AirConductorLeft at idx 2 gives @L500, @L500_STATUS, @MASK_L500
                // and @MASK_L500_STATUS, and BoneConductorRight at idx 10 gives @BONE_R8000 and
                // @BONE_MASK_R8000.
                System.Collections.Generic.Dictionary<SignalOutput, String> tmpDict = new System.Collections.Generic.Dictionary<SignalOutput, string>();

                tmpDict.Add(SignalOutput.AirConductorLeft, "@{0}L{1}");
                tmpDict.Add(SignalOutput.AirConductorRight, "@{0}R{1}");
                tmpDict.Add(SignalOutput.BoneConductorLeft, "@BONE_{0}L{1}");
                tmpDict.Add(SignalOutput.BoneConductorRight, "@BONE_{0}R{1}");

                // Values are gathered per block so that all air levels can be added before all air
                // statuses, and so on; each list gets 11 entries per output, in the order the
                // dictionary enumerates its keys.
                System.Collections.Generic.List<OleDbParameter> _aclist = new System.Collections.Generic.List<OleDbParameter>();
                System.Collections.Generic.List<OleDbParameter> _acStatuslist = new System.Collections.Generic.List<OleDbParameter>();  
                System.Collections.Generic.List<OleDbParameter> _acMasklist = new System.Collections.Generic.List<OleDbParameter>();
                System.Collections.Generic.List<OleDbParameter> _acMaskStatuslist = new System.Collections.Generic.List<OleDbParameter>();

                System.Collections.Generic.List<OleDbParameter> _bclist = new System.Collections.Generic.List<OleDbParameter>();
                System.Collections.Generic.List<OleDbParameter> _bcStatuslist = new System.Collections.Generic.List<OleDbParameter>();
                System.Collections.Generic.List<OleDbParameter> _bcMasklist = new System.Collections.Generic.List<OleDbParameter>();
                System.Collections.Generic.List<OleDbParameter> _bcMaskStatuslist = new System.Collections.Generic.List<OleDbParameter>(); 



                foreach (SignalOutput output in tmpDict.Keys)
                {
                    // Only the HL_UnAided curve is read for each output; a null curve or one
                    // without data takes the else branch.
                    PureToneAudiogram tmpAudiogram = sa.GetPureToneAudiogram(output, CurveType.HL_UnAided);
                    for (int idx = 0; idx < 11; idx++)
                    {

                        string tmpLevel = String.Format(tmpDict[output], "", tmpFreqs[idx]);
                        string tmpStatus = tmpLevel + "_STATUS";

                        string tmpMaskLevel = String.Format(tmpDict[output], tmpMaskPrefix, tmpFreqs[idx]);
                        string tmpMaskStatus = tmpMaskLevel + "_STATUS";

                        // Air outputs fill the _ac lists and bone outputs the _bc lists; Status is
                        // stored as its integer value and MaskingEnabled as 1 or 0.
                        if (tmpAudiogram != null && tmpAudiogram.HasData)
                        {
                            if (output != SignalOutput.BoneConductorLeft && output != SignalOutput.BoneConductorRight)
                            {
                                _aclist.Add(new OleDbParameter(tmpLevel, tmpAudiogram.Curve[idx].dBLevel));
                                _acStatuslist.Add(new OleDbParameter(tmpStatus, (int)tmpAudiogram.Curve[idx].Status));
                                _acMasklist.Add(new OleDbParameter(tmpMaskLevel, tmpAudiogram.Curve[idx].MaskingLevel));
                                _acMaskStatuslist.Add(new OleDbParameter(tmpMaskStatus, tmpAudiogram.Curve[idx].MaskingEnabled ? 1 : 0));                        
                            }
                            else
                            {
                                _bclist.Add(new OleDbParameter(tmpLevel, tmpAudiogram.Curve[idx].dBLevel));
                                _bcStatuslist.Add(new OleDbParameter(tmpStatus, (int)tmpAudiogram.Curve[idx].Status));
                                _bcMasklist.Add(new OleDbParameter(tmpMaskLevel, tmpAudiogram.Curve[idx].MaskingLevel));
                                _bcMaskStatuslist.Add(new OleDbParameter(tmpMaskStatus, tmpAudiogram.Curve[idx].MaskingEnabled ? 1 : 0));
                            }
                        }
                        else
                        {
                            // Without curve data all four values are 0 (tmpInt), so the 44
                            // parameters of this output are still bound and the positions stay
                            // aligned.
                            if (output != SignalOutput.BoneConductorLeft && output != SignalOutput.BoneConductorRight)
                            {
                                _aclist.Add(new OleDbParameter(tmpLevel, tmpInt));
                                _acStatuslist.Add(new OleDbParameter(tmpStatus, tmpInt));
                                _acMasklist.Add(new OleDbParameter(tmpMaskLevel, tmpInt));
                                _acMaskStatuslist.Add(new OleDbParameter(tmpMaskStatus, tmpInt));                        
                            }
                            else
                            {
                                _bclist.Add(new OleDbParameter(tmpLevel, tmpInt));
                                _bcStatuslist.Add(new OleDbParameter(tmpStatus, tmpInt));
                                _bcMasklist.Add(new OleDbParameter(tmpMaskLevel, tmpInt));
                                _bcMaskStatuslist.Add(new OleDbParameter(tmpMaskStatus, tmpInt));
                            }        
                        }
                    }
                }

                // Each parameter is forced to DbType.Int32 whatever type its value had. The blocks
                // are appended as air level, air status, air mask and air mask status, then the
                // same four for bone.
                foreach (OleDbParameter parameter in _aclist)
                {
                    OleDbParameter acpara = parameter;
                    acpara.DbType = System.Data.DbType.Int32;
                    cmd.Parameters.Add(acpara);
                }

                foreach (OleDbParameter parameter in _acStatuslist)
                {
                    OleDbParameter acStatuspara = parameter;
                    acStatuspara.DbType = System.Data.DbType.Int32;
                    cmd.Parameters.Add(acStatuspara);
                }

                foreach (OleDbParameter parameter in _acMasklist)
                {
                    OleDbParameter acMaskpara = parameter;
                    acMaskpara.DbType = System.Data.DbType.Int32;
                    cmd.Parameters.Add(acMaskpara);
                }

                foreach (OleDbParameter parameter in _acMaskStatuslist)
                {
                    OleDbParameter acMaskStatuspara = parameter;
                    acMaskStatuspara.DbType = System.Data.DbType.Int32;
                    cmd.Parameters.Add(acMaskStatuspara);
                }

                foreach (OleDbParameter parameter in _bclist)
                {
                    OleDbParameter bcpara = parameter;
                    bcpara.DbType = System.Data.DbType.Int32;
                    cmd.Parameters.Add(bcpara);
                }

                foreach (OleDbParameter parameter in _bcStatuslist)
                {
                    OleDbParameter bcStatuspara = parameter;
                    bcStatuspara.DbType = System.Data.DbType.Int32;
                    cmd.Parameters.Add(bcStatuspara);
                }

                foreach (OleDbParameter parameter in _bcMasklist)
                {
                    OleDbParameter bcMaskpara = parameter;
                    bcMaskpara.DbType = System.Data.DbType.Int32;
                    cmd.Parameters.Add(bcMaskpara);
                }

                foreach (OleDbParameter parameter in _bcMaskStatuslist)
                {
                    OleDbParameter bcMaskStatuspara = parameter;
                    bcMaskStatuspara.DbType = System.Data.DbType.Int32;
                    cmd.Parameters.Add(bcMaskStatuspara);
                }


                // The insert runs first, then the same command is reused with the identity query
                // as its text, before the connection is disposed.
                conn.Open();
                cmd.ExecuteNonQuery();
                cmd.CommandText = Query;

                // The scalar is unboxed straight to int, so the identity must come back as Int32.
                // sa.ID is set before UpdateLatestAudiogramOnPatient runs, so that call sees the
                // new ID.
                audioID = (int)cmd.ExecuteScalar();
                sa.ID = audioID;
                UpdateLatestAudiogramOnPatient(sa);
                return 1;
            }
            catch (Exception ex)
            {
                // Any failure, from parameter building through the patient update, is shown in a
                // message box, written to the console and reported as -1.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                Console.WriteLine(ex);
                return -1;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
                if (conn != null) conn.Dispose();
            }
        }
    }
        #endregion
}
