using System;

namespace AudioConsole.BusinessLogic.Concepts
{
		 /// <summary>
		 /// Conversions between a compliance in ml and the XML pair form, in which the first
		 /// argument is hundredths of a ml and the second is 1.
		 /// </summary>
		 public class HelperMethods
		 {
					//If you have a compliance value, create an array of 2 shorts from it,
					// where the first is the compliance multiplied by 100 and the second
					// is a static value of 1. Invalid values give -32767 for both.
					public static Int16[] GetComplValFromDouble(double num)
					{
							 Int16[] complArray;

							 if (num != -32767 && num != -32727)
							 {
										complArray = new Int16[2];
										// Convert.ToInt16 rounds half to even, and it throws
										// OverflowException once num is above about 327.67.
										// Example: 1.235 gives 124 or 123, depending on how the
										// double is represented.
										complArray[0] = Convert.ToInt16(num * 100);
										complArray[1] = 1;
										return complArray;
							 }
							 else
							 {
										complArray = new Int16[2];
										complArray[0] = -32767;
										complArray[1] = -32767;
										return complArray;
							 }
					}

					//Here, you would pass the first element (argument1; the "real" value) of the 2
					//element array (as we almost always have imaginary = 1).
					public static double GetDoubleFromComplVal (Int16 complVal)
					{
							 // Example: 85 gives 0.85. The -32767 marker stays -32767, the missing value.
							 if (complVal == -32767)
										return -32767;
							 return Math.Round(Convert.ToDouble(complVal) / 100, 2);
					}
		 }
}
