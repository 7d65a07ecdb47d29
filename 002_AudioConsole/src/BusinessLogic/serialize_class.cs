/*
 * Writes any object as XML text with XmlSerializer and reads an Anamnese_class back from such
 * text. Reading is fixed to Anamnese_class, so only XML from that type round-trips.
 */
using System;
using System.Xml.Serialization;
using System.IO;


namespace AudioConsole.BusinessLogic
{
    public class serialize_class
    {
        /// <summary>
        /// A null object gives an empty string. The serializer is built for the runtime type, so a
        /// subclass is written as itself.
        /// </summary>
        public string ObjToStr(object InputObj)
        {
            string OutStr = string.Empty;
            if (InputObj != null)
            {
                System.Xml.Serialization.XmlSerializer Serializer = new System.Xml.Serialization.XmlSerializer(InputObj.GetType());
                using (StringWriter textWriter = new StringWriter())
                {
                    Serializer.Serialize(textWriter, InputObj);
                    OutStr = textWriter.ToString();
                }
            }
            return OutStr;
        }

        public Anamnese_class StrToObj(string InputStr)
        {
            Anamnese_class outObj = new Anamnese_class();
            // Text that is empty, does not start with '<' after trimming, or fails to deserialize
            // gives a new empty Anamnese_class instead of null. A null string throws at Trim,
            // outside the try.
            if (InputStr != string.Empty && InputStr.Trim().StartsWith("<"))
            {
                try
                {
                    System.Xml.Serialization.XmlSerializer Serializer = new System.Xml.Serialization.XmlSerializer(typeof(Anamnese_class));
                    using (TextReader textReader = new StringReader(InputStr))
                    {
                        outObj = (Anamnese_class)Serializer.Deserialize(textReader);
                    }
                }
                catch (Exception) { } // something wrong with the XML!
            }
            return outObj;
        }
    }


}
