/*
 * Holds an ordered list of VoiceItem entries together with a current index and a header string,
 * and turns the whole set into XML text or a file and back. The default constructor starts from
 * Reset, while the other constructors and ReadFile go through Set, which builds a new List from
 * the incoming one so later adds or removes on either side don't affect the other. Lookups by
 * index give null or false for an out-of-range index instead of throwing, and searches by name or
 * description return the first match. ReadFile reads the text, parses it with FromXML into a
 * separate instance, then copies that instance into this one with Set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using static EchoesValor2.IdLibrary;

namespace EchoesValor2
{
    [Serializable]
    public class VoiceList
    {
        #region member variables
        /// <summary>
        /// Backing list; Reset and Set replace it with a new List, but the TheListValue setter
        /// stores the caller's list reference as is.
        /// </summary>
        private List<VoiceItem> mTheList = null;
        /// <summary>
        /// -1 means no current item; RemoveAt leaves this unchanged, so after a removal it may name
        /// a different entry or lie past the end, which GetCurrentItem then reports as null.
        /// </summary>
        private int mCurIdx = -1;
        private string mHeader = null;

        public static String CLASS_NAME = typeof(VoiceList).ToString();
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        #endregion
        #region accessors

        /// <summary>
        /// Public read/write properties such as these three are what XmlSerializer writes and
        /// reads, so together they make up the XML form used by ToXML and FromXML.
        /// </summary>
        public List<VoiceItem> TheListValue
        {
            get { return mTheList; }
            set { mTheList = value; }
        }

        public int CurIdxValue
        {
            get { return mCurIdx; }
            set { mCurIdx = value; }
        }

        public string HeaderValue
        {
            get { return mHeader; }
            set { mHeader = value; }
        }

        // The [] operator
        [System.Xml.Serialization.XmlIgnore]
        public VoiceItem this[int index]
        {
            // An index equal to Count is already out of range, e.g. index 3 on a 3-entry list
            // gives null.
            get
            {
                if (index < 0 || index >= mTheList.Count)
                {
                    // Get requested on index outside of list bounds, return null.
                    return null;
                }

                return mTheList[index];
            }
            set
            {
                if (index < 0 || index >= mTheList.Count)
                {
                    // Set requested on index outside of list bounds, ignore it.
                    return;
                }

                mTheList[index] = value;
            }
        }
        #endregion


        #region constructors
        /// <summary>
        /// Gives an empty list, no current item and the header "unused".
        /// </summary>
        public VoiceList()
        {
            Reset();
        }

        /// <summary>
        /// aTheList must not be null, since building a List from null throws ArgumentNullException.
        /// </summary>
        public VoiceList(List<VoiceItem> aTheList, int aCurIdx, string aHeader)
        {
            Set(aTheList, aCurIdx, aHeader);
        }

        /// <summary>
        /// aItem must not be null; Set reads its fields directly.
        /// </summary>
        public VoiceList(VoiceList aItem)
        {
            Set(aItem);
        }
        #endregion


        #region methods
        public void Reset()
        {
            mTheList = new List<VoiceItem>();
            mCurIdx = -1;
            mHeader = "unused";
        }

        public void Set(List<VoiceItem> aTheList, int aCurIdx, string aHeader)
        {
            // Make our own list, so adding or removing entries outside can't change our list membership.
            // And vice versa.
            mTheList = new List<VoiceItem>(aTheList);
            mCurIdx = aCurIdx;
            mHeader = aHeader;
        }

        /// <summary>
        /// Copies the list of references only, so both instances then share the same VoiceItem
        /// objects.
        /// </summary>
        public void Set(VoiceList aFrom)
        {
            mTheList = new List<VoiceItem>(aFrom.mTheList);
            mCurIdx = aFrom.mCurIdx;
            mHeader = aFrom.mHeader;
        }

        /// <summary>
        /// The stored entry is a new VoiceItem built from item rather than item itself.
        /// </summary>
        public void AddItem(VoiceItem item)
        {
            VoiceItem t = new VoiceItem(item);
            mTheList.Add(t);
        }

        public int GetCount()
        {
            return mTheList.Count;
        }

        /// <summary>
        /// Same bounds rule as the indexer: null for anything outside 0 to Count-1.
        /// </summary>
        public VoiceItem GetItem(int idx)
        {
            if (idx < 0 || idx >= mTheList.Count)
            {
                return null;
            }

            return mTheList[idx];
        }

        /// <summary>
        /// On a bad index nothing is removed and false is returned.
        /// </summary>
        public bool RemoveAt(int aIdx)
        {
            // Check input parameters
            if (aIdx < 0 || aIdx >= mTheList.Count)
            {
                // Invalid index, fail.
                return false;
            }

            mTheList.RemoveAt(aIdx);
            return true;
        }

        /// <summary>
        /// Lets foreach run over a VoiceList directly; the non-generic enumerator hands entries out
        /// as object.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return mTheList.GetEnumerator();
        }

        /// <summary>
        /// Exact equality test; with duplicate names the lowest index wins, and -1 means no entry
        /// matched.
        /// </summary>
        public int FindName(string aValue)
        {
            for (int i = 0; i < mTheList.Count; i++)
            {
                if (mTheList[i].NameValue == aValue)
                {
                    return i;
                }
            }

            return -1; // Not found
        }

        /// <summary>
        /// Same match as FindName but returns the entry, so repeated names yield the first one.
        /// </summary>
        public VoiceItem GetName(string aValue)
        {
            foreach (VoiceItem item in mTheList)
            {
                if (item.NameValue == aValue)
                {
                    return item;
                }
            }

            return null; // Not found
        }

        /// <summary>
        /// Description counterpart of FindName, with the same first-match and -1 rules.
        /// </summary>
        public int FindDescription(string aValue)
        {
            for (int i = 0; i < mTheList.Count; i++)
            {
                if (mTheList[i].DescriptionValue == aValue)
                {
                    return i;
                }
            }

            return -1; // Not found
        }

        public VoiceItem GetDescription(string aValue)
        {
            foreach (VoiceItem item in mTheList)
            {
                if (item.DescriptionValue == aValue)
                {
                    return item;
                }
            }

            return null; // Not found
        }

        /// <summary>
        /// Returns null while mCurIdx is -1 or has drifted past the end of the list.
        /// </summary>
        public VoiceItem GetCurrentItem()
        {
            // Check if invalid Current Index
            if (mCurIdx < 0 || mCurIdx >= mTheList.Count)
            {
                // Invalid, return null.
                return null;
            }

            return mTheList[mCurIdx];
        }

        public static string ToStringP(VoiceList aValue)
        {
            if (aValue == null)
            {
                return "null";
            }
            else
            {
                return aValue.ToString();
            }
        }

        /// <summary>
        /// The list part prints the List type's own ToString, not its entries; LogitToString lists
        /// the entries.
        /// </summary>
        public override string ToString()
        {
            return "mTheList='" + mTheList.ToString() +
                    "', mCurIdx=" + mCurIdx.ToString() +
                    ", mHeader='" + mHeader + "'";
        }

        public void Logit(NLog.LogLevel aLevel, string aIndent, string aHeader)
        {
            string logString = LogitToString(aLevel, aIndent, aHeader);

            logger.Log(aLevel, logString);
        }

        public void LogitL(NLog.LogLevel aLevel, string aIndent, string aHeader)
        {
            string logString = LogitLToString(aLevel, aIndent, aHeader);

            logger.Log(aLevel, logString);
        }

        /// <summary>
        /// WithinLoggerLevel comes from IdLibrary; when it fails the result is empty so no entry is
        /// formatted. Otherwise the text starts with a blank line, then a summary such as "Hdr
        /// VoiceList. CurIdx=0, item count=2:", then each entry indented four more spaces and
        /// labeled "[0]:", "[1]:", then the header and a closing line.
        /// </summary>
        public string LogitToString(NLog.LogLevel aLevel, string aIndent, string aHeader)
        {
            // If not within logLevel, return immediately.
            if (!WithinLoggerLevel(aLevel))
            {
                return "";
            }

            StringBuilder s = new StringBuilder();

            s.AppendLine();
            s.AppendLine(aIndent + aHeader + " VoiceList. CurIdx=" + mCurIdx + ", item count=" + mTheList.Count + ":");

            // Now the list
            for (int i = 0; i < mTheList.Count; i++)
            {
                s.AppendLine(mTheList[i].LogitToString(aLevel, aIndent + "    ", "[" + i + "]:"));
            }

            // Now the header
            s.AppendLine(aIndent + "    mHeader='" + mHeader + "'");

            s.Append(aIndent + "End of VoiceList");
            return s.ToString();
        }

        /// <summary>
        /// Same layout as LogitToString, but each entry supplies its LogitLToString text.
        /// </summary>
        public string LogitLToString(NLog.LogLevel aLevel, string aIndent, string aHeader)
        {
            // If not within logLevel, return immediately.
            if (!WithinLoggerLevel(aLevel))
            {
                return "";
            }

            StringBuilder s = new StringBuilder();

            s.AppendLine();
            s.AppendLine(aIndent + aHeader + " VoiceList. CurIdx=" + mCurIdx + ", item count=" + mTheList.Count + ":");

            // Now the list
            for (int i = 0; i < mTheList.Count; i++)
            {
                s.AppendLine(mTheList[i].LogitLToString(aLevel, aIndent + "    ", "[" + i + "]:"));
            }

            // Now the header
            s.AppendLine(aIndent + "    mHeader='" + mHeader + "'");
            s.Append(aIndent + "End of VoiceList");
            return s.ToString();
        }

        /// <summary>
        /// Any serializer failure is logged and rethrown wrapped in an Exception whose message is
        /// "ToXML".
        /// </summary>
        public string ToXML()
        {
            try
            {
                //make the xml element
                XmlSerializer theXMLSerializer = new XmlSerializer(typeof(VoiceList));
                using (StringWriter theStringWriter = new Utf8StringWriter())
                {
                    //serialize it
                    theXMLSerializer.Serialize(theStringWriter, this);
                    //return the xml
                    return theStringWriter.ToString();
                }
            }
            catch (Exception ex)
            {
                //log the error
                logger.Error("ToXML: Exception '" + ex + "'");
                throw new Exception("ToXML", ex);
            }
        }

        /// <summary>
        /// Ignores this instance's state and returns a new VoiceList; null or empty text returns
        /// null, and parse failures are rethrown wrapped with the message "FromXML".
        /// </summary>
        public VoiceList FromXML(string xml)
        {
            //if no xml passed in return null
            VoiceList theVoiceList = null;

            if (xml != null && xml.Length > 0)
            {
                try
                {
                    //build the xml serializer
                    XmlSerializer theXmlSerializer = new XmlSerializer(typeof(VoiceList));
                    //put the xml in a string buffer
                    StringReader theTextReader = new StringReader(xml);
                    //deserialize the voiceList
                    theVoiceList = (VoiceList)theXmlSerializer.Deserialize(theTextReader);
                }
                catch (Exception ex)
                {
                    //log the error
                    logger.Error("FromXML: Got exception '" + ex + "'");
                    throw new Exception("FromXML", ex);
                }
            }

            return theVoiceList;
        }

        /// <summary>
        /// Errors, including those rethrown by ToXML, are logged at Info level and reported as
        /// false rather than thrown; StreamWriter replaces any existing file content.
        /// </summary>
        public bool WriteFile(string fileName)
        {
            //create a streamWriter
            try
            {
                //the using block closes the stream, even when the write throws
                using (StreamWriter streamWriter = new StreamWriter(fileName))
                {
                    //dump the xml to the stream
                    streamWriter.Write(ToXML());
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
        /// Every failure returns false, and Set runs only after parsing, so this instance is left
        /// as it was. For an empty file FromXML returns null, Set then throws on it, and the result
        /// is false.
        /// </summary>
        public bool ReadFile(string fileName)
        {
            //create a stream reader
            try
            {
                StreamReader streamReader = new StreamReader(fileName);
                //copy the contents into a string variable
                string xmlString = streamReader.ReadToEnd();
                //close the file
                streamReader.Close();
                //deserialize the voiceList
                VoiceList tmpList = FromXML(xmlString);
                //Copy fields from tmp to this
                Set(tmpList);
            }
            catch (Exception e)
            {
                logger.Info("ReadFile: Got exception '" + e + "'");
                return false;
            }

            return true;
        }
        #endregion
    }
}
