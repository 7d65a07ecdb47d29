/*
 * Validates a key typed into the text box and, when it passes, stores it in SetupManager's key
 * lists and closes with NewLicenseKeyOk set to true. button1_Click first tries the key as a
 * multi-license; if that validity check fails, it trims and upper-cases the key and decrypts it
 * with the module-key object. It then checks the model-key number, the version, and either the
 * serial number or a checksum on the second decrypted field. A failure shows a localized message
 * and leaves the form open for another try. The constructor fills every visible text from
 * LanguageManager, so the designer texts never show.
 */
using System;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;

namespace AudioConsole.Presentation.Forms
{
    public partial class MessageBoxTypeInLicenseKey : Form
    {
        /// <summary>
        /// Serial number of this installation, supplied by the caller; it is compared with the
        /// serial decoded from a single key.
        /// </summary>
        private string _serielNumber = "";

        private bool _NewLicenseKeyOk = false;
        /// <summary>
        /// Read by the caller after the form closes; it is true only when a key passed every check
        /// and was added to a key list.
        /// </summary>
        public bool NewLicenseKeyOk { get { return _NewLicenseKeyOk; } }

        public MessageBoxTypeInLicenseKey(string serielnumber)
        {
            InitializeComponent();

            _serielNumber = serielnumber;

            label2.Text = LanguageManager.GetInstance.GetItem(428) + ": " + _serielNumber; 
            Text        = LanguageManager.GetInstance.GetItem(119) + " for AudioConsole version: " + SetupManager.GetInstance.AudioconsoleVersionNumber; 
            label1.Text = LanguageManager.GetInstance.GetItem(884);
            button1.Text= LanguageManager.GetInstance.GetItem(128);
            label3.Text = LanguageManager.GetInstance.GetItem(127)+":";
        }

        private void MessageBoxTypeInLicenseKey_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Multi-licenses are tried first; a key that fails this check, including a
            // single-license key, goes to the else branch.
            if (ATlib.EncryptionManager.Cipher.CheckValid_AC_Multilicens(textBox1.Text))
            {
                if (ATlib.EncryptionManager.Cipher.AC_Multilicens_version(textBox1.Text) == SetupManager.GetInstance.AudioconsoleVersionNumberShort)
                {
                    // The key is added to the in-memory list before Update_Multi_LicenseKeys, so
                    // that call sees the new entry.
                    SetupManager.GetInstance.Multi_LicenseKeys.Add(textBox1.Text);
                    SetupManager.GetInstance.Update_Multi_LicenseKeys();

                    _NewLicenseKeyOk = true;
                    // Clearing the box fires textBox1_TextChanged, which disables the button again
                    // before the form closes.
                    textBox1.Text = "";
                    Close();
                }
                else
                {
                    // Only the version differs here, so item 907 is filled with the key's readable
                    // version and the form stays open.
                    MessageBox.Show(String.Format(LanguageManager.GetInstance.GetItem(907), ATlib.EncryptionManager.Cipher.AC_Multilicens_version_freindly(textBox1.Text)));
                }

            }
            else
            {
                // A short decrypted string, a non-digit in the checksum field or a decrypt failure
                // throws; the catch shows the generic message 138.
                try
                {
                    char[] splitters = new char[] { '-', '#' };

                    Quadetor.Common.EncryptionManager.ModuleKeyEncryption me = Quadetor.Common.EncryptionManager.GetInstance.ModuleKeyEncryptionObject;

                    // The normalized text is written back into the box, so the stored key is this
                    // trimmed, upper-case form.
                    textBox1.Text = textBox1.Text.Trim();
                    textBox1.Text = textBox1.Text.ToUpper();

                    // Set before the decrypt calls below, because all of them use this same
                    // object.
                    me.Version = 2;
                    string decryptedString = me.Decrypt(textBox1.Text);
                    string license_serielnumber = me.Decrypt_GetSerielNumber(textBox1.Text);
                    string license_modelKeyNumber = me.Decrypt_GetModelKeyNumber(textBox1.Text);
                    string license_value = me.Decrypt_GetValue(textBox1.Text);

                    string[] hashstrings;
                    // Parts are split on '-' or '#'; a string with no separator has no
                    // hashstrings[1], and the IndexOutOfRangeException is caught below.
                    hashstrings = decryptedString.Split(splitters);

                    bool serielnumberscheckOk = false;
                    bool serielnumberscheckOk2 = false;

                    bool licensetypecheckOk = license_modelKeyNumber == "98";
                    // The key's value must equal the short version number, or be "000", which
                    // passes for any version.
                    bool versioncheckOk = license_value == SetupManager.GetInstance.AudioconsoleVersionNumberShort || license_value == "000";

                    bool licensetypecheck2Ok = false;
                    bool isLicenseShowroom = hashstrings[0] == "*";
                    bool licenseShowroomValidCheck = false;

                    // The checksum applies only to an eight-character field, read as four
                    // two-digit numbers that must add to 100; for example, "25301035" gives
                    // 25+30+10+35 = 100.
                    if (hashstrings[1].Length == 8)
                    {
                        int sit_p00 = Int32.Parse(hashstrings[1].Substring(0, 2));
                        int sit_gr0 = Int32.Parse(hashstrings[1].Substring(2, 2));
                        int sit_gr1 = Int32.Parse(hashstrings[1].Substring(4, 2));
                        int sit_navn = Int32.Parse(hashstrings[1].Substring(6, 2));

                        licenseShowroomValidCheck = sit_p00 + sit_gr0 + sit_gr1 + sit_navn == 100;
                    }

                    licensetypecheck2Ok = licenseShowroomValidCheck || (isLicenseShowroom && licenseShowroomValidCheck);


                    // Without a valid checksum or a leading "*", the decoded serial must match
                    // _serielNumber exactly.
                    if (!licenseShowroomValidCheck && !isLicenseShowroom)
                    {
                        serielnumberscheckOk = (_serielNumber == license_serielnumber);
                        serielnumberscheckOk2 = serielnumberscheckOk && licensetypecheckOk;
                    }
                    else
                    {
                        // A "*" key with a valid checksum and model "98" is accepted without any
                        // serial comparison.
                        if (isLicenseShowroom && licenseShowroomValidCheck !=false && licensetypecheckOk )
                            serielnumberscheckOk2 = true;
                        else
                        if (licenseShowroomValidCheck && licensetypecheckOk)
                        {
                            // Only the part before the first '-' or '#' is compared, so "AB12-3"
                            // and "AB12#9" match as "AB12".
                            string t1 = license_serielnumber.Split(splitters)[0];
                            string t2 = _serielNumber.Split(splitters)[0];
                            serielnumberscheckOk2 = t1 == t2;
                        }
                    }

                    // Whatever branch ran above, a key whose model-key number is not "98" is
                    // rejected.
                    if (me.Decrypt_GetModelKeyNumber(textBox1.Text) != "98")
                    {
                        serielnumberscheckOk2 = false;
                    }

                    if (serielnumberscheckOk2)
                    {
                        if (versioncheckOk)
                        {
                            SetupManager.GetInstance.LicenseKeys.Add(textBox1.Text);
                            SetupManager.GetInstance.UpdateLicenseKeys();

                            _NewLicenseKeyOk = true;
                            textBox1.Text = "";
                            Close();
                        }
                        else
                            MessageBox.Show(String.Format(LanguageManager.GetInstance.GetItem(907), me.Decrypt_GetFriendlyValue(textBox1.Text)));
                    }
                    else
                    {
                        // The serial-mismatch message 908, showing both serials, appears only when
                        // the checksum failed, the serials differ and the model is "98". Every
                        // other rejection shows 138.
                        if (licensetypecheck2Ok==false)
                        {
                            if (serielnumberscheckOk == false)
                            {
                                if (me.Decrypt_GetModelKeyNumber(textBox1.Text) == "98")
                                {
                                    MessageBox.Show(String.Format(LanguageManager.GetInstance.GetItem(908), me.Decrypt_GetSerielNumber(textBox1.Text), _serielNumber));
                                }
                                else
                                {
                                    MessageBox.Show(LanguageManager.GetInstance.GetItem(138));
                                }
                            }
                            else
                                MessageBox.Show(LanguageManager.GetInstance.GetItem(138));
                        }
                        else
                            MessageBox.Show(LanguageManager.GetInstance.GetItem(138));                        
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(LanguageManager.GetInstance.GetItem(138));
                }
            }
            
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text enables the button, including text made only of spaces.
            button1.Enabled = textBox1.Text != string.Empty;
        }
    }
}
