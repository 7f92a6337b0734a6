/*
 * Describes one speech voice by name, description and System.Speech VoiceGender, with the same
 * copy, logging and XML-file helpers as the list classes. ToXML and FromXML pass the object
 * through XmlSerializer, WriteFile and ReadFile add file I/O and report failure as false, and the
 * static Tester runs construction, logging and a write-then-read round trip against a local file.
 */
using NLog;
using System;
using System.IO;
using System.Speech.Synthesis;
using System.Text;
using System.Xml.Serialization;

namespace EchoesValor2
{
    [Serializable]
    public class VoiceItem
    {
        private String            mName;
        private String            mDescription;
        /// <summary>
        /// A public field, so XmlSerializer writes it along with the NameValue and DescriptionValue
        /// properties; the private fields are reached only through those properties.
        /// </summary>
        public VoiceGender        Gender;

        public String NameValue
        {
            get { return mName; }
            set { mName = value; }
        }

        public String DescriptionValue
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        public VoiceItem()
        {
            Reset();
        }
        public VoiceItem(String aName, String aDescription, VoiceGender aGender)
        {
            Set(aName, aDescription, aGender);
        }

        public VoiceItem(VoiceItem aItem)
        {
            Set(aItem);
        }
        /// <summary>
        /// Gives the defaults a deserialized or default-constructed item starts from: both strings
        /// "unused" and a Neutral gender.
        /// </summary>
        public void Reset()
        {
            mName = "unused";

            mDescription = "unused";

            Gender = VoiceGender.Neutral;
        }
        public void Set(String aName, String aDescription, VoiceGender aGender)
        {
            mName = aName;

            mDescription = aDescription;

            Gender = aGender;
        }

        /// <summary>
        /// Copies the three values; a null aFrom throws NullReferenceException before any field
        /// changes.
        /// </summary>
        public void Set(VoiceItem aFrom)
        {
            mName = aFrom.mName;

            mDescription = aFrom.mDescription;

            Gender = aFrom.Gender;
        }

        public static string ToStringP(VoiceItem aValue)
        {
            if (aValue == null) return "null";
            return aValue.ToString();
        }

        /// <summary>
        /// Unlike both Logit string forms, this one includes Gender.
        /// </summary>
        public override string ToString()
        {
            return "mName='" + mName
                + "', mDescription='" + mDescription
                + "', Gender=" + Gender.ToString()
                ;
        }

        public void Logit(LogLevel aLevel, String aIndent, String aHeader)
        {
            String str = LogitToString(aLevel, aIndent, aHeader);
            logger.Log(aLevel, str);
        }

        public void LogitL(LogLevel aLevel, String aIndent, String aHeader)
        {
            String str = LogitLToString(aLevel, aIndent, aHeader);
            logger.Log(aLevel, str);
        }

        /// <summary>
        /// Returns an empty string when the level is outside the logger level; the full form quotes
        /// name and description and ends with an indent-only line, but leaves out Gender.
        /// </summary>
        public String LogitToString(LogLevel aLevel, String aIndent, String aHeader)
        {
            if (!IdLibrary.WithinLoggerLevel(aLevel)) return ("");
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(aIndent + aHeader);
            sb.AppendLine(aIndent + "    VoiceItem:");
            sb.AppendLine(aIndent + "        mName='" + mName + "', mDescription='" + mDescription + "'");
            sb.AppendLine(aIndent + "        ");
            sb.Append(aIndent + "    End of VoiceItem");
            return sb.ToString();
        }

        /// <summary>
        /// The compact form writes "name=X (description)" with no trailing blank line.
        /// </summary>
        public String LogitLToString(LogLevel aLevel, String aIndent, String aHeader)
        {
            if (!IdLibrary.WithinLoggerLevel(aLevel)) return ("");
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(aIndent + aHeader);
            sb.AppendLine(aIndent + "    VoiceItem:");
            sb.AppendLine(aIndent + "        name=" + mName + " (" + mDescription + ")");
            sb.Append(aIndent + "    End of VoiceItem");
            return sb.ToString();
        }
        /// <summary>
        /// Any serializer error is logged at Error and rethrown wrapped in an Exception whose
        /// message is "ToXML", with the original as its inner exception.
        /// </summary>
        public String ToXML() 
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(VoiceItem));
                using (StringWriter writer = new IdLibrary.Utf8StringWriter())
                {
                    serializer.Serialize(writer, this);
                    return writer.ToString();
                }
            }
            catch (Exception e) 
            { 
                logger.Error("ToXML: Exception '" + e + "'"); 
                throw new Exception("ToXML", e);
            }
        }
        /// <summary>
        /// Returns a new item without touching this one; a null or empty string gives null, while a
        /// whitespace-only string reaches Deserialize and fails.
        /// </summary>
        public VoiceItem FromXML(string xml) 
        {
            VoiceItem item = null;
            if (xml != null && xml.Length > 0)
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(VoiceItem));
                    StringReader reader = new StringReader(xml);
                    item = (VoiceItem)serializer.Deserialize(reader);
                }
                catch (Exception e)
                {
                    logger.Error("FromXML: Got exception '" + e + "'");
                    throw new Exception("FromXML", e);
                }
            }
            return item;
        }
        /// <summary>
        /// Exceptions wrapped by ToXML are caught here as well, so callers only see a false result,
        /// with the detail logged at Info.
        /// </summary>
        public bool WriteFile(String fileName)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(fileName))
                {
                    writer.Write(ToXML());
                }
            }
            catch (Exception e)
            {
                logger.Info("WriteFile: Got exception '" + e + "'");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reading an empty file gives null from FromXML, and Set(null) then throws, which is
        /// caught and returns false with this item unchanged.
        /// </summary>
        public bool ReadFile(String fileName)
        {
            try
            {
                StreamReader reader = new StreamReader(fileName);
                String temp = reader.ReadToEnd();
                reader.Close();

                VoiceItem item = FromXML(temp);
                Set(item);
            }
            catch (Exception e)
            {
                logger.Info("ReadFile: Got exception '" + e + "'");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes testVoice.xml relative to the working directory and returns false at the first
        /// failing stage; success means each step ran, since the item read back is logged but not
        /// compared with the written one.
        /// </summary>
        public static bool Tester()
        {
            String fileName = "testVoice.xml";
            // The new GUID string is only passed to BuildSample, which logs it.
            String note = Guid.NewGuid().ToString();
            logger.Info("");
            logger.Info("Tester:1:");
            VoiceItem mt1;
            VoiceItem fi1;
            VoiceItem fi2;
            try
            {
                mt1 = new VoiceItem();
                fi1 = BuildSample(note, 1);
                fi2 = new VoiceItem(fi1);
            }
            catch (Exception e)
            {
                logger.Error("Tester: Constructor test got ex: " + e);
                return false;
            }

            try
            {
                logger.Info("Tester: ToStringP(fi2)=[" + VoiceItem.ToStringP(fi1) + "]");
                logger.Info("");
                fi1.Logit(LogLevel.Info, "", "Tester: Logit without indent:");
                fi2.LogitL(LogLevel.Info, "   ", "Tester: LogitL with indent:");
            }
            catch (Exception e)
            {
                logger.Error("Tester: Logit test got ex: " + e);
                return false;
            }

            try
            {
                logger.Info("");
                if (!fi1.WriteFile(fileName))
                {
                    logger.Info("Tester: WriteFile(" + fileName + ") failed, returning false");
                    return false;
                }
                // mt1 starts from Reset defaults, so after a successful read its logged values
                // come only from the file.
                if (!mt1.ReadFile(fileName))
                {
                    logger.Info("Tester: Read " + fileName + " failed, returning false");
                    return false;
                }
                mt1.Logit(LogLevel.Info, "", "Tester: Read " + fileName + ":");
            }
            catch (Exception e)
            {
                logger.Error("Tester: Read/Write test got ex: " + e);
                return false;
            }

            logger.Info("Tester: tests completed successfully");
            return true;
        }

        /// <summary>
        /// aValue 1, 2 or 3 gives a Male item named and described "aaa", "bbb" or "ccc"; any other
        /// value, such as 0, gives the Reset defaults, and aUpperValue is only logged.
        /// </summary>
        public static VoiceItem BuildSample(String aUpperValue, int aValue)
        {
            logger.Info("BuildSample: aUpperValue='" + aUpperValue + "'");
            VoiceItem fi;
            if (aValue == 1)
            {
                fi = new VoiceItem("aaa", "aaa", VoiceGender.Male);
            }
            else if (aValue == 2)
            {
                fi = new VoiceItem("bbb", "bbb", VoiceGender.Male);
            }
            else if (aValue == 3)
            {
                fi = new VoiceItem("ccc", "ccc", VoiceGender.Male);
            }
            else
            {
                fi = new VoiceItem();
            }
            return fi;
        }

        /// <summary>
        /// Changes only the name and always returns true, so a sample 1 item becomes "bbb" in name
        /// but keeps description "aaa".
        /// </summary>
        public bool UpdateSample()
        {
            logger.Info("UpdateSample:1: mName = bbb");
            mName = "bbb";
            return true;
        }

        // ------------------------- fields --------------------
        public static String CLASS_NAME = typeof(VoiceItem).ToString();
        private static Logger logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
