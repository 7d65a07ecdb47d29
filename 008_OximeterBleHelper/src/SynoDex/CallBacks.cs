namespace SynoDex
{
    // Declare and define the function that will be called when an (indication) has been completed,
    // this allows each page to draw information as needed when new data comes.
    public delegate void Data_ValueChangeCompletedHandler(PulseOximetryMeasurement OximetryMeasurementValue);

    // Declare and define the function that will be called when an (indication) has been completed,
    // this allows each page to draw information as needed when new data comes.
    public delegate void CP_ValueChangeCompletedHandler(ControlPointResponse CP_ResponseData);
}
