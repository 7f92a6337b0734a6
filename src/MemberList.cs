/*
 * Keeps an ordered list of MemberItem objects along with a current index and a header string, and
 * gives bounds-checked access, first-match lookups by name, codename or voice, and indented
 * logging of the whole list. XmlSerializer converts the public properties to and from an XML
 * string in ToXML and FromXML, and WriteFile and ReadFile wrap those with file I/O, turning any
 * failure into a false return. Voice work goes to the items and to a VoiceList:
 * LoadFullMemberVoices asks each item to load its voice, and FindNameVoice and FindCodenameVoice
 * resolve a member first, then look up its VoiceValue.
 */
using NLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace EchoesValor2
{
    [Serializable]
    public class MemberList
    {
        /// <summary>
        /// Items in insertion order; Reset and both Set overloads replace this with a new List, so
        /// a list passed to Set is not shared afterwards, although the MemberItem objects in it
        /// are.
        /// </summary>
        private List<MemberItem> mTheList;
        /// <summary>
        /// Set to -1 by Reset to mean no current item; no method here keeps it within range, so
        /// GetCurrentItem checks it on every call.
        /// </summary>
        private int              mCurIdx;
        private String           mHeader;

        /// <summary>
        /// XmlSerializer writes and reads the list, current index and header through these three
        /// public properties; the getter hands out the live list, so changes made through it change
        /// this object.
        /// </summary>
        public List<MemberItem> TheListValue
        {
            get { return mTheList; }
            set { mTheList = value; }
        }

        public int CurIdxValue
        {
            get { return mCurIdx; }
            set { mCurIdx = value; }
        }

        public String HeaderValue
        {
            get { return mHeader; }
            set { mHeader = value; }
        }

        /// <summary>
        /// Out-of-range reads give null and out-of-range writes are silently dropped, so the
        /// indexer never grows the list; XmlIgnore keeps it out of the XML.
        /// </summary>
        [XmlIgnore]
        public MemberItem this[int index]
        {
            get
            {
                if (index < 0 || index >= mTheList.Count) return null;
                return mTheList[index];
            }
            set
            {
                if (index < 0 || index >= mTheList.Count) return;
                mTheList[index] = value;
            }
        }

        public MemberList()
        {
            Reset();
        }
        public MemberList(List<MemberItem> aTheList, int aCurIdx, String aHeader)
        {
            Set(aTheList, aCurIdx, aHeader);
        }
        /// <summary>
        /// A null aItem makes Set throw NullReferenceException when it reads aFrom.mTheList.
        /// </summary>
        public MemberList(MemberList aItem)
        {
            Set(aItem);
        }
        public void Reset()
        {
            mTheList = new List<MemberItem>();

            mCurIdx = -1;

            mHeader = "unused";
        }
        /// <summary>
        /// The new List copies the references in aTheList, so later adds or removes on either list
        /// do not affect the other; a null aTheList makes the List constructor throw
        /// ArgumentNullException.
        /// </summary>
        public void Set(List<MemberItem> aTheList, int aCurIdx, String aHeader)
        {
            mTheList = new List<MemberItem>(aTheList);

            mCurIdx = aCurIdx;

            mHeader = aHeader;
        }

        public void Set(MemberList aFrom)
        {
            mTheList = new List<MemberItem>(aFrom.mTheList);

            mCurIdx = aFrom.mCurIdx;

            mHeader = aFrom.mHeader;
        }

        /// <summary>
        /// Stores a newly constructed MemberItem built from item rather than item itself, so the
        /// stored object is a different reference from the caller's.
        /// </summary>
        public void AddItem(MemberItem item)
        {
            MemberItem newItem = new MemberItem(item);
            mTheList.Add(newItem);
        }

        public int GetCount()
        {
            return (mTheList.Count);
        }

        public MemberItem GetItem(int idx)
        {
            if (idx < 0 || idx >= mTheList.Count) return null;
            return mTheList[idx];
        }
        /// <summary>
        /// mCurIdx is not adjusted here: with three items and mCurIdx 2, RemoveAt(0) leaves two
        /// items and GetCurrentItem then returns null.
        /// </summary>
        public bool RemoveAt(int aIdx)
        {
            if (aIdx < 0 || aIdx >= mTheList.Count) return false;
            mTheList.RemoveAt(aIdx);
            return true;
        }

        /// <summary>
        /// The class does not implement IEnumerable, but foreach works through this public
        /// GetEnumerator by pattern.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (MemberItem item in mTheList)
            {
                yield return item;
            }
        }
        // Get -1 or the first one with a matching value
        public int FindName(String aValue)
        {
            // String == compares ordinally and case-sensitively, and a null aValue matches an item
            // whose NameValue is null; with names A, B, A, FindName("A") returns 0.
            for (int x = 0; x < mTheList.Count; x++)
            {
                if (mTheList[x].NameValue == aValue) return x;
            }
            return -1;
        }
        // Get null or the first one with a matching value
        public MemberItem GetName(String aValue)
        {
            foreach (MemberItem item in mTheList)
            {
                if (item.NameValue == aValue) return item;
            }
            return null;
        }
        // Get null or the first one with a matching value
        public MemberItem GetCodename(String aValue)
        {
            foreach (MemberItem item in mTheList)
            {
                if (item.CodenameValue == aValue) return item;
            }
            return null;
        }
        // Get -1 or the first one with a matching value
        public int FindVoice(String aValue)
        {
            for (int x = 0; x < mTheList.Count; x++)
            {
                if (mTheList[x].VoiceValue == aValue) return x;
            }
            return -1;
        }
        // Get null or the first one with a matching value
        public MemberItem GetVoice(String aValue)
        {
            foreach (MemberItem item in mTheList)
            {
                if (item.VoiceValue == aValue) return item;
            }
            return null;
        }

        public MemberItem GetCurrentItem()
        {
            if (mCurIdx < 0 || mCurIdx >= mTheList.Count) return null;
            return mTheList[mCurIdx];
        }

        public static string ToStringP(MemberList aValue)
        {
            if (aValue == null) return "null";
            return aValue.ToString();
        }

        /// <summary>
        /// The list part shows List's default ToString text, its type name, not the items;
        /// LogitToString lists them.
        /// </summary>
        public override string ToString()
        {
            return "mTheList='" + mTheList.ToString()
                + "', mCurIdx=" + mCurIdx.ToString()
                + ", mHeader='" + mHeader
                + "'";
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
        /// Returns an empty string when the level is outside the logger level, so Logit then logs
        /// an empty message; each item gets four more spaces of indent and a label such as "[0]:".
        /// </summary>
        public String LogitToString(LogLevel aLevel, String aIndent, String aHeader)
        {
            if (!IdLibrary.WithinLoggerLevel(aLevel)) return ("");
            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine(aIndent + aHeader + " MemberList. CurIdx=" + mCurIdx.ToString() + ", item count="
                + mTheList.Count.ToString() + ":");
            for (int i = 0; i < mTheList.Count; i++)
            {
                sb.AppendLine(mTheList[i].LogitToString(aLevel, aIndent + "    ", "[" + i.ToString() + "]:"));
            }
            sb.AppendLine(aIndent + "    mHeader='" + mHeader + "'");
            sb.Append(aIndent + "End of MemberList");
            return sb.ToString();
        }

        /// <summary>
        /// Same layout as LogitToString, except each item is written through its own
        /// LogitLToString.
        /// </summary>
        public String LogitLToString(LogLevel aLevel, String aIndent, String aHeader)
        {
            if (!IdLibrary.WithinLoggerLevel(aLevel)) return ("");
            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine(aIndent + aHeader + " MemberList. CurIdx=" + mCurIdx.ToString() + ", item count="
                + mTheList.Count.ToString() + ":");
            for (int i = 0; i < mTheList.Count; i++)
            {
                sb.AppendLine(mTheList[i].LogitLToString(aLevel, aIndent + "    ", "[" + i.ToString() + "]:"));
            }
            sb.AppendLine(aIndent + "    mHeader='" + mHeader + "'");
            sb.Append(aIndent + "End of MemberList");
            return sb.ToString();
        }
        public String ToXML()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MemberList));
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
        /// Ignores this instance and returns a new MemberList, or null for a null or empty string;
        /// any parse error is logged at Error and rethrown wrapped in an Exception with message
        /// "FromXML".
        /// </summary>
        public MemberList FromXML(string xml)
        {
            MemberList item = null;
            if (xml != null && xml.Length > 0)
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(MemberList));
                    StringReader reader = new StringReader(xml);
                    item = (MemberList)serializer.Deserialize(reader);
                }
                catch (Exception e)
                {
                    logger.Error("FromXML: Got exception '" + e + "'");
                    throw new Exception("FromXML", e);
                }
            }
            return item;
        }
        public bool WriteFile(String fileName)
        {
            try
            {
                // StreamWriter replaces any existing file, and using closes it even when the write
                // throws. Failures are logged at Info and reported by returning false.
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
        /// An empty file makes FromXML return null and Set then throw, so the method returns false;
        /// because Set runs last, the fields only change once the XML has parsed.
        /// </summary>
        public bool ReadFile(String fileName)
        {
            try
            {
                StreamReader reader = new StreamReader(fileName);
                String temp = reader.ReadToEnd();
                reader.Close();

                MemberList item = FromXML(temp);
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
        /// Each item is passed its own VoicePref1Value, VoicePref2Value and GenderValue, so one
        /// VoiceList serves the whole list.
        /// </summary>
        public void LoadFullMemberVoices(VoiceList aVoiceList)
        {
            foreach (MemberItem item in mTheList)
            {
                item.LoadMemberVoice(aVoiceList, item.VoicePref1Value, item.VoicePref2Value, item.GenderValue);
            }
        }

        /// <summary>
        /// Returns null when no member has this name; otherwise returns whatever aVoices.GetName
        /// gives for that member's VoiceValue.
        /// </summary>
        public VoiceItem FindNameVoice(String aName, VoiceList aVoices)
        {
            MemberItem mbr = GetName(aName);
            if (mbr == null) return null;
            return aVoices.GetName(mbr.VoiceValue);
        }
        public VoiceItem FindCodenameVoice(String aName, VoiceList aVoices)
        {
            MemberItem mbr = GetCodename(aName);
            if (mbr == null) return null;
            return aVoices.GetName(mbr.VoiceValue);
        }

        // ------------------------- fields --------------------
        public static String CLASS_NAME = typeof(MemberList).ToString();
        /// <summary>
        /// Shared by all instances; Logit, LogitL and the XML and file methods all write through
        /// it.
        /// </summary>
        private static Logger logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
