namespace AudioConsole.Presentation.UserControls.Settings
{
    /// <summary>Text ids of the interface settings page (InterfaceXMLControl).</summary>
    public enum eTextTableStandardTexts
    {
        /// <summary>
        /// These numbers are text ids looked up in the language table; changing one changes the
        /// text shown.
        /// </summary>
        InterfaceFileFilter = 5500,
        Label_PDFOutput = 5501,
        PDFCheckbox = 5502,
        RawdataCheckbox = 5503,
        StoreMeasurementLocalCheckbox = 5504,
        btnName_Audiogram = 5505,
        btnName_Speech = 5506,
        btnName_Tympanogram = 5507,
        btnXMLDescription = 5508,
        cbRemoveInputfile = 5509,
        gbInterfaceState_active = 5510,
        lblXMLInput = 5511,
        lblXMLOutput = 5512
    }
}
