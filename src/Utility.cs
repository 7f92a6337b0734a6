/*
 * Holds the program's shared state and helpers: speaker and voice names, scenario file names, the
 * member and voice lists, and the loaded adventure. TextAdd writes a line of dialogue to a
 * RichTextBox, with the speaker's name coloured, and may then read it aloud through Narrator.
 * AppendText lets only the inserted text take a colour. The remaining helpers read XML elements
 * and attributes into bool, int and Color values, falling back to a default when the value is
 * missing or cannot be converted.
 */
using EchoesValor2;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using NLog;
using Logger = NLog.Logger;


namespace EchoesValor2
{
    public static class Utility
    {
        public const string ANA = "Ana";
        public const string OX = "Ox";
        public const string JAKOB = "Jakob";
        public const string ELIAS = "Elias";
        public const string NARRATOR = "Narrator";

        public const string DAVID_VOICE = "Microsoft David Desktop";
        public const string ZIRA_VOICE = "Microsoft Zira Desktop";
        public const string HAZEL_GB_VOICE = "Microsoft Hazel Desktop";
        public const string GEORGE_GB_VOICE = "Microsoft George";
        public const string HEERA_IN_VOICE = "Microsoft Heera";
        public const string RAVI_IN_VOICE = "Microsoft Ravi";
        public const string NO_VOICE = "No Voice";

        public const string SQUAD_1942_FILE = "1942_adventure.xml";
        public const string SQUAD_1944_FILE = "1944_adventure.xml";
        public const string ROMMEL_FILE = "rommel_adventure.xml";
        public const string TITLE_FILE = "rommel_titles.xml";


        /// <summary>
        /// One shared Random instance for the whole program.
        /// </summary>
        public static Random rnd = new System.Random();

        public static bool IsDebugMode = false;

        public static MemberList FullMembers;         // Full List of Team and NPC Members
        public static MemberList Members;             // List of Team Members
        public static VoiceList Voices;               // List of available Voices

        public static Adventure mAdventure = null;    // Complete Story Adventure

        public static string CurrentScenarioFile;

        public static void TextAdd(RichTextBox aTb, string aMessage)
        {
            aTb.AppendText(aMessage + Environment.NewLine);
        }


        public static void TextAdd(RichTextBox aTb, MemberList aMembers, VoiceList aVoices,
                    string aName, string aMessage, bool aPriority, Adventure.SpeakLevel aSpeakerLevel)
        {
            // Narrator lines and voiceless lines get no name prefix, only the message text.
            if (!string.IsNullOrEmpty(aName) && aName != NARRATOR && aName != NO_VOICE)
            {
                MemberItem aMember = aMembers.GetCodename(aName);
                // A name that matches no member codename is shown in red, not a member colour.
                Color aColor = (aMember == null)
                                ? Color.Red
                                : aMember.PrimaryColorValue;
                aTb.AppendText(aName + ": ", aColor);
            }
            aTb.AppendText(aMessage + Environment.NewLine);

            // Read the text
            if (string.IsNullOrEmpty(aName) || (!aPriority && (aSpeakerLevel < Adventure.SpeakLevel._Minimal))
                || aSpeakerLevel == Adventure.SpeakLevel._None)
            {
                return;
            }

            // Even when the speech level allows it, nothing is read if the speaker has no voice,
            // an empty voice name or the No Voice entry.
            VoiceItem aVoice = aMembers.FindCodenameVoice(aName, aVoices);
            if (aVoice == null || aVoice.NameValue == ""  || aVoice.NameValue == NO_VOICE)
            {
                return;
            }
            // SpeakSync blocks until the line has been spoken, so this call does not return before
            // the speech ends.
            Narrator.SpeakSync(aVoice.NameValue, aMessage);
        }

        // Appends aText in aColor; text added after it gets the box's own colour again.
        public static void AppendText(this RichTextBox aTb, string aText, Color aColor)
        {
            // Putting an empty selection at the end makes SelectionColor apply to the text
            // inserted next and not to text already in the box.
            aTb.SelectionStart = aTb.TextLength;
            aTb.SelectionLength = 0;
            aTb.SelectionColor = aColor;
            aTb.AppendText(aText);
            aTb.SelectionColor = aTb.ForeColor;
        }

        public static string RemoveLeadingNumberDot(string aValue)
        {
            var aResult = new StringBuilder();

            bool valuesEnded = false;
            // Strip off up to first non-number and first dot
            foreach (char c in aValue)
            {
                // Digits and dots are skipped. The first character that is neither a digit nor a
                // dot ends the prefix, but is itself dropped, and only the characters after it are
                // kept. For example, "12. Attack" loses "12." and the space and returns "Attack".
                // Empty input returns an empty string.
                if (valuesEnded)
                {
                    aResult.Append(c);
                }
                else if (!char.IsDigit(c) && c != '.')
                {
                    valuesEnded = true;
                }
                // dot is ignored, doesn't terminate the number
            }
            return aResult.ToString();
        }


        // Return Element value, or false if the value can't be converted.
        public static bool ElementToBool(XElement aEle)
        {
            // IsEmpty is true only for a self-closing element. An element written with open and
            // close tags but no content has an empty Value, which fails the parse below and also
            // gives false.
            if (aEle == null || aEle.IsEmpty)
            {
                return false;
            }
            // bool.TryParse ignores case and surrounding whitespace, so " TRUE " parses as true,
            // while "1" or "yes" give false.
            if (bool.TryParse(aEle.Value, out bool aValue))
            {
                return aValue;
            }
            return false;
        }

        // Return Attribute value, or false if the value can't be converted.
        public static bool AttributeToBool(XAttribute aAttr)
        {
            if (aAttr == null)
            {
                return false;
            }
            if (bool.TryParse(aAttr.Value, out bool aValue))
            {
                return aValue;
            }
            return false;
        }

        // Return Element value, or 0 if the value can't be converted.
        public  static int ElementToInt(XElement aEle)
        {
            if (aEle == null || aEle.IsEmpty)
            {
                return 0;
            }
            // Text that is not a whole number, or that overflows Int32, gives 0, the same result
            // as a missing element.
            if (int.TryParse(aEle.Value, out int aValue))
            {
                return aValue;
            }
            return 0;
        }

        // Return Attribute value, or 0 if the value can't be converted.
        public  static int AttributeToInt(XAttribute aAttr)
        {
            if (aAttr == null)
            {
                return 0;
            }
            if (int.TryParse(aAttr.Value, out int aValue))
            {
                return aValue;
            }
            return 0;
        }

        // Return Element value, or black if the value can't be converted.
        public static Color ElementToColor(XElement aElement)
        {
            string aValue = "";
            if (aElement != null)
            {
                aValue = aElement.Value;
            }
            if (aValue.Length == 0)
            {
                return Color.Black;
            }

            try
            {
                // FromHtml takes forms such as "#FF0000" or a known colour name. Text it cannot
                // read throws, and the catch turns that into black.
                return ColorTranslator.FromHtml(aValue);
            }
            catch (Exception)
            {
                return Color.Black;
            }
        }

    }
}
