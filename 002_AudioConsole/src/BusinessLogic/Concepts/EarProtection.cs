using System;
using System.Drawing;

namespace AudioConsole.BusinessLogic.Concepts
{
  public class EarProtection
  {
    // default constructor
    public EarProtection()
    {
      // The defaults are the same in both constructors. The ID is -1, not 0, and the image stays
      // null, so callers must handle a null Image.
      _id = -1;
      _name = String.Empty;
      _image = null;
      _keyValue = -32767;
      _type = EarProtectionType.EAR_PLUG;
      // After construction the array always holds 11 entries. The InsulationValues setter can
      // still replace it with any length or with null.
      InitInsulationValues();
    }

    /// <summary>
    /// Creates a protector with the passed database id and name
    /// </summary>
    public EarProtection(int id, string name)
    {
      // The name is stored as given. A null name makes ToString return null.
      _id = id;
      _name = name;
      _image = null;
      _keyValue = -32767;
      _type = EarProtectionType.EAR_PLUG;
      InitInsulationValues();
    }

    #region Property getters/setters
    /// <summary>
    ///Gets/Sets the ID of this protector
    /// </summary>
    public int ID
    { get { return _id; } set { _id = value; } }

    /// <summary>
    ///Gets/Sets the name of this protector
    /// </summary>
    public string Name
    { get { return _name; } set { _name = value; } }

    /// <summary>
    ///Gets/Sets the image of this protector.
    /// </summary>
    public Image Image
    { get { return _image; } set { _image = value; } }

    /// <summary>
    ///Gets/Sets the array of double insulation values of the ear protection.
    /// </summary>
    public double[] InsulationValues
    { get { return _insulationValues; } set { _insulationValues = value; } }

    /// <summary>
    ///Gets/Sets the key value of the ear protection.
    /// </summary>
    public int KeyValue
    { get { return _keyValue; } set { _keyValue = value; } }

    /// <summary>
    ///Gets/Sets the type.
    /// </summary>
    public EarProtectionType Type
    { get { return _type; } set { _type = value; } }
    #endregion

    /// <summary>
    /// Initializes the insulation values preventing null exceptions
    /// </summary>
    private void InitInsulationValues()
    {
      // There are 11 slots, indices 0 to 10. Each is filled with the same -32767 that the
      // constructors give KeyValue.
      _insulationValues = new double[11];
      for (int i = 0; i < 11; i++)
        _insulationValues[i] = -32767;
    }

    /// <summary>
    /// Returns a string representation of itself.
    /// </summary>
    public override string ToString()
    {
      // Windows Forms list controls show this text for each item, so a default protector shows as
      // empty.
      return _name;
    }

    #region Private members

    /// <summary>
    /// The ID of the object
    /// </summary>
    private int _id;

    /// <summary>
    /// Name of the object
    /// </summary>
    private string _name;

    /// <summary>
    /// The image object of this protector.
    /// </summary>
    private Image _image;

    /// <summary>
    /// The insulation values of the ear protection.
    /// </summary>
    private double[] _insulationValues;

    /// <summary>
    /// The key value of the ear protection.
    /// </summary>
    private int _keyValue;

    /// <summary>
    /// The type of the ear protection.
    /// </summary>
    private EarProtectionType _type;
    #endregion Private members

  }
}
