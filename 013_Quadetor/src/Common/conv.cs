/*
 * Converts between list positions and two sets of values: attenuation levels in dB and
 * frequencies. Each direction is a fixed switch table with no shared state, so the methods can be
 * called in any order on any instance. Index_to_Att_dB_int and Index_to_Freq turn a position into
 * a value, while dB_to_Index and Freq_to_Index turn a value back into its position. Each pair
 * agrees on the values both cover, so position 4 goes to 10 dB and back to 4. A value outside a
 * table gets a fallback that differs by method.
 */
namespace Quadetor.Common
{
    /// <summary>
    /// Has no fields; every method reads only its argument and returns a table entry.
    /// </summary>
    public class conv
    {

        /// <summary>
        /// Maps a position from 0 to 30 onto an attenuation in dB. The values rise in steps of 5
        /// from -10 up to 120 at position 26, then go on to 145 at position 30. For example,
        /// position 3 gives -10 + 3 × 5 = 5.
        /// </summary>
        public int Index_to_Att_dB_int( int index )
        {           
            int conv_index = 0;
 
            switch (index)
            {
                 case 0:
                    conv_index = -10;
                     break;
                 case 1:
                    conv_index = -5;
                     break;
                 case 2:
                    conv_index = 0;
                     break;
                case 3:
                    conv_index = 5;
                     break;
                 case 4:
                    conv_index = 10;
                     break;
                 case 5:
                    conv_index = 15;
                     break;
                case 6:
                    conv_index = 20;
                    break;
                case 7:
                    conv_index = 25;
                    break;
                 case 8:
                    conv_index = 30;
                    break;
                 case 9:
                    conv_index = 35;
                    break;
                case 10:
                    conv_index = 40;
                    break;
                case 11:
                    conv_index = 45;
                    break;
                case 12:
                    conv_index = 50;
                    break;
                case 13:
                    conv_index = 55;
                    break;
                 case 14:
                    conv_index = 60;
                    break;
                 case 15:
                    conv_index = 65;
                    break;
                 case 16:
                    conv_index = 70;
                    break;
                 case 17:
                    conv_index = 75;
                    break;
                 case 18:
                    conv_index = 80;
                    break;
                 case 19:
                    conv_index = 85;
                    break;
                 case 20:
                    conv_index = 90;
                    break;
                 case 21:
                    conv_index = 95;
                    break;
                 case 22:
                    conv_index = 100;
                    break;
                 case 23:
                    conv_index = 105;
                    break;
                 case 24:
                    conv_index = 110;
                    break;
                 case 25:
                    conv_index = 115;
                    break;
                 case 26:
                    conv_index = 120;
                    break;
                 case 27:
                    conv_index = 130;
                    break;
                 case 28:
                    conv_index = 135;
                    break;
                 case 29:
                    conv_index = 140;
                    break;
                case 30:
                    conv_index = 145;
                    break;
               // Any position outside 0 to 30, negative ones included, returns -10. This is the
               // same result as position 0, so the return value alone does not tell an unlisted
               // position from the lowest level.
               default:
                    conv_index = -10;
                    break;
            }

            return  conv_index;
        }


        /// <summary>
        /// Maps a position from 0 to 10 onto a frequency from 125 to 8000, in ascending order; for
        /// example, position 5 gives 1500.
        /// </summary>
        public int Index_to_Freq( int index )
        {          
            // Stays 0 when no case matches, so any position outside 0 to 10 returns 0, a value no
            // listed position produces.
            int conv_index = 0;

            switch (index)
            {
                case 0:
                    conv_index = 125;
                    break;
                case 1:
                    conv_index = 250;
                    break;
                case 2:
                    conv_index = 500;
                    break;
                case 3:
                    conv_index = 750;
                    break;
                case 4:
                    conv_index = 1000;
                    break;
                case 5:
                    conv_index = 1500;
                    break;
                case 6:
                    conv_index = 2000;
                    break;
                case 7:
                    conv_index = 3000;
                    break;
                case 8:
                    conv_index = 4000;
                    break;
                case 9:
                    conv_index = 6000;
                    break;
                case 10:
                    conv_index = 8000;
                    break;
            }

            return conv_index;
        }

        /// <summary>
        /// Reverses Index_to_Att_dB_int for levels -10 through 120, and each matched case returns
        /// its position at once. For example, 35 dB gives 9, since (35 + 10) / 5 = 9.
        /// </summary>
        public int dB_to_Index( int dB)
        {

            switch (dB)
            {
                case -10:
                    return 0;
                case -5:
                    return 1;
                case 0:
                    return 2;
                case 5:
                    return  3;
                case 10:
                    return  4;
                case 15:
                    return  5;
                case 20:
                    return  6;
                case 25:
                    return  7;
                case 30:
                    return  8;
                case 35:
                    return  9;
                case 40:
                    return  10;
                case 45:
                    return  11;
                case 50:
                    return  12;
                case 55:
                    return  13;
                case 60:
                    return  14;
                case 65:
                    return  15;
                case 70:
                    return  16;
                case 75:
                    return  17;
                case 80:
                    return  18;
                case 85:
                    return  19;
                case 90:
                    return  20;
                case 95:
                    return  21;
                case 100:
                    return  22;
                case 105:
                    return  23;
                case 110:
                    return  24;
                case 115:
                    return  25;
                case 120:
                    return  26;

            }

            // Reached for any level the switch does not list, such as values between the 5 dB
            // steps or above 120. Such levels return 88, which lies outside the positions 0 to 26
            // returned above.
            return 88;
        }


        /// <summary>
        /// Reverses Index_to_Freq: despite its name, the parameter carries a frequency, and the
        /// result is that frequency's position in the same 125 to 8000 list. For example, 4000
        /// gives 8.
        /// </summary>
        public int Freq_to_Index( int index )
        {           
            // Left at 0 when no case matches, so an unlisted frequency returns the same position
            // as 125.
            int conv_index = 0;
            
            switch (index)
            {
                case 125:
                    conv_index = 0;
                    break;
                case 250:
                    conv_index = 1;
                    break;
                case 500:
                    conv_index = 2;
                    break;
                case 750:
                    conv_index = 3;
                    break;
                case 1000:
                    conv_index = 4;
                    break;
                case 1500:
                    conv_index = 5;
                    break;
                case 2000:
                    conv_index = 6;
                    break;
                case 3000:
                    conv_index = 7;
                    break;
                case 4000:
                    conv_index = 8;
                    break;
               case 6000:
                    conv_index = 9;
                    break;
               case 8000:
                    conv_index = 10;
                    break;
            }

            return  conv_index;
        }
    }
}
