/*
 * Groups process-wide static fields under one name. Every value lives on the type, so all code
 * that touches Header reads and writes the same single copy.
 */
using System;

namespace AudioConsole.BusinessLogic
{
  internal struct Header
  {
    public static int State;
    public static string Char;    
    public static int LeftRight;
    public static int DataIndex;
    public static int DataLenght;
    public static string FourChar;
    public static int Tal;
    public static string AudiogramString;
    public static string IdString;
    public static string HwKey;
    public static string TympHexString;
    public static string CODE;
    public static string Trasducer;
    /// <summary>
    /// From LT02 down, the strings start empty, while the earlier string fields start null and the
    /// ints start at zero, so readers must handle both states.
    /// </summary>
    public static string LT02 = "";
    public static string LR05 = "";
    public static string LR10 = "";
    public static string LR20 = "";
    public static string LR30 = "";
    public static string LR40 = "";
    public static string LMEP = "";
    public static string LPVO = "";
    public static string LTWI = "";
    public static string RT02 = "";
    public static string RR05 = "";
    public static string RR10 = "";
    public static string RR20 = "";
    public static string RR30 = "";
    public static string RR40 = "";
    public static string RMEP = "";
    public static string RPVO = "";
    public static string RTWI = "";
    public static string LCOM = "";
    public static string RCOM = "";
  }
}
