using NLog;
using System;
using System.Drawing;
using System.Speech.Synthesis;
using System.Text;
using System.Xml.Serialization;

namespace EchoesValor2
{
    /// <summary>
    /// One team member: a name, a codename, the voice it speaks in, two preferred voices, a gender
    /// and a primary colour. XmlSerializer reaches the fields through the *Value properties.
    /// </summary>
    [Serializable]
    public class MemberItem
    {
        private String            mName;
        private String            mCodename;
        private String            mVoice;
        private String            mVoicePref1;
        private String            mVoicePref2;
        private VoiceGender       mGender;
        private Color             mPrimaryColor;

        public String NameValue
        {
            get { return mName; }
            set { mName = value; }
        }

        public String CodenameValue
        {
            get { return mCodename; }
            set { mCodename = value; }
        }

        /// <summary>
        /// Null means the member has no voice and its lines are not spoken.
        /// </summary>
        public String VoiceValue
        {
            get { return mVoice; }
            set { mVoice = value; }
        }

        public String VoicePref1Value
        {
            get { return mVoicePref1; }
            set { mVoicePref1 = value; }
        }

        public String VoicePref2Value
        {
            get { return mVoicePref2; }
            set { mVoicePref2 = value; }
        }

        public VoiceGender GenderValue
        {
            get { return mGender; }
            set { mGender = value; }
        }

        /// <summary>
        /// XmlSerializer writes nothing for a Color, so the XML carries it through
        /// PrimaryColorHtmlValue instead.
        /// </summary>
        [XmlIgnore]
        public Color PrimaryColorValue
        {
            get { return mPrimaryColor; }
            set { mPrimaryColor = value; }
        }

        // The colour as "#RRGGBB" or a colour name, the form Utility.ElementToColor reads.
        [XmlElement("PrimaryColorValue")]
        public String PrimaryColorHtmlValue
        {
            get { return ColorTranslator.ToHtml(mPrimaryColor); }
            set { mPrimaryColor = ColorTranslator.FromHtml(value); }
        }

        public MemberItem()
        {
            Reset();
        }

        public MemberItem(MemberItem aItem)
        {
            Set(aItem);
        }
        public void Reset()
        {
            mName = "unused";

            mCodename = "unused";

            // No voice until LoadMemberVoice or the voice dialog sets one.
            mVoice = null;

            mVoicePref1 = "unused";

            mVoicePref2 = "unused";

            mGender = VoiceGender.Neutral;

            mPrimaryColor = Color.Black;
        }

        public void Set(MemberItem aFrom)
        {
            mName = aFrom.mName;

            mCodename = aFrom.mCodename;

            mVoice = aFrom.mVoice;

            mVoicePref1 = aFrom.mVoicePref1;

            mVoicePref2 = aFrom.mVoicePref2;

            mGender = aFrom.mGender;

            mPrimaryColor = aFrom.mPrimaryColor;
        }

        /// <summary>
        /// Takes aPref1 if aVoiceList has a voice of that name, else aPref2, else the first voice
        /// of aGender; with none of them the member has no voice.
        /// </summary>
        public void LoadMemberVoice(VoiceList aVoiceList, String aPref1, String aPref2, VoiceGender aGender)
        {
            if (aVoiceList.GetName(aPref1) != null)
            {
                mVoice = aPref1;
                return;
            }
            if (aVoiceList.GetName(aPref2) != null)
            {
                mVoice = aPref2;
                return;
            }
            mVoice = null;
            foreach (VoiceItem item in aVoiceList)
            {
                if (item.Gender == aGender)
                {
                    mVoice = item.NameValue;
                    return;
                }
            }
        }

        public String LogitToString(LogLevel aLevel, String aIndent, String aHeader)
        {
            // Returns empty text when IdLibrary.WithinLoggerLevel rejects aLevel.
            if (!IdLibrary.WithinLoggerLevel(aLevel)) return ("");
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(aIndent + aHeader);
            sb.AppendLine(aIndent + "    MemberItem:");
            sb.AppendLine(aIndent + "        mName='" + mName + "', mCodename='" + mCodename + "', mVoice='" + mVoice + "'");
            sb.AppendLine(aIndent + "        mVoicePref1='" + mVoicePref1 + "', mVoicePref2='" + mVoicePref2
                + "', mGender=" + mGender + ", mPrimaryColor=" + PrimaryColorHtmlValue);
            sb.Append(aIndent + "    End of MemberItem");
            return sb.ToString();
        }

        public String LogitLToString(LogLevel aLevel, String aIndent, String aHeader)
        {
            if (!IdLibrary.WithinLoggerLevel(aLevel)) return ("");
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(aIndent + aHeader);
            sb.AppendLine(aIndent + "    MemberItem:");
            // One-line form, e.g. name=Ana (Ana) voice=Microsoft Zira Desktop.
            sb.AppendLine(aIndent + "        name=" + mName + " (" + mCodename + ") voice=" + mVoice);
            sb.Append(aIndent + "    End of MemberItem");
            return sb.ToString();
        }
    }
}
