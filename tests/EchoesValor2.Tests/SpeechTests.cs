using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Speech.Synthesis;
using System.Windows.Forms;
using EchoesValor2;
using Xunit;

// The tests share Utility's lists, the one synthesizer, NLog's configuration and the console.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EchoesValor2.Tests
{
    public class SpeechTests
    {
        /// <summary>
        /// The two voices the tests expect in voices.txt, listed in the order David then Zira.
        /// </summary>
        private const string ZIRA = Utility.ZIRA_VOICE;
        private const string DAVID = Utility.DAVID_VOICE;

        // Runs aAction with the console captured and returns what it printed.
        internal static string Captured(Action aAction, string aInput = "")
        {
            // The real console is kept so it can be put back after the action.
            TextWriter aOut = Console.Out;
            TextReader aIn = Console.In;
            StringWriter aWriter = new StringWriter();
            Console.SetOut(aWriter);
            Console.SetIn(new StringReader(aInput));
            try
            {
                aAction();
            }
            finally
            {
                // Restoring in finally keeps a failing action from leaving the console redirected
                // for later tests.
                Console.SetOut(aOut);
                Console.SetIn(aIn);
            }
            return aWriter.ToString();
        }

        [Fact]
        public void StartLoadsVoicesAndTeamWithPreferredVoices()
        {
            using (new Form1())
            {
                // The voice list must hold every installed voice in the synthesizer's order.
                Assert.Equal(Narrator.GetAvailableVoices().Select(aVoice => aVoice.VoiceInfo.Name),
                    Utility.Voices.TheListValue.Select(aVoice => aVoice.NameValue));
                VoiceItem aZira = Utility.Voices.GetName(ZIRA);
                Assert.Equal(VoiceGender.Female, aZira.Gender);
                Assert.StartsWith(ZIRA, aZira.DescriptionValue);

                Assert.Equal(new[] { "Ana", "Ox", "Jakob", "Elias", "Narrator" },
                    Utility.FullMembers.TheListValue.Select(aMember => aMember.CodenameValue));
                // MemberItem does not override Equals, so this passes only if both lists hold the
                // very same objects.
                Assert.Equal(Utility.FullMembers.TheListValue, Utility.Members.TheListValue);
                // Ana by her first preference, Elias by his second, Jakob by his gender.
                Assert.Equal(ZIRA, Utility.Members.GetCodename("Ana").VoiceValue);
                Assert.Equal(DAVID, Utility.Members.GetCodename("Elias").VoiceValue);
                // Jakob's preferences, George and Ravi, are not installed here, so he gets the
                // first Male voice in the list, David.
                Assert.Equal(DAVID, Utility.Members.GetCodename("Jakob").VoiceValue);
            }
        }

        [Theory]
        [InlineData(ZIRA, DAVID, "Male", ZIRA)]
        [InlineData("Missing", DAVID, "Female", DAVID)]
        [InlineData("Missing", "Other", "Female", ZIRA)]
        [InlineData("Missing", "Other", "Neutral", null)]
        public void LoadMemberVoiceTakesPreferencesThenGender(string aPref1, string aPref2, string aGender, string aExpected)
        {
            VoiceList aVoices = new VoiceList();
            aVoices.AddItem(new VoiceItem(DAVID, "d", VoiceGender.Male));
            aVoices.AddItem(new VoiceItem(ZIRA, "z", VoiceGender.Female));
            MemberItem aMember = new MemberItem { VoiceValue = "old" };

            aMember.LoadMemberVoice(aVoices, aPref1, aPref2,
                (VoiceGender)Enum.Parse(typeof(VoiceGender), aGender));

            Assert.Equal(aExpected, aMember.VoiceValue);
        }

        [Fact]
        public void VoiceDialogShowsRowsAndOkChangesVoices()
        {
            using (Form1 aMain = new Form1())
            using (VoiceSelectForm aForm = new VoiceSelectForm(Utility.Members, Utility.Voices))
            {
                aForm.Show();
                Assert.Equal("Ana (You)", aForm.Controls["m1NameLbl"].Text);
                Assert.Equal("Narrator", aForm.Controls["narratorLbl"].Text);
                ComboBox aAnaCb = (ComboBox)aForm.Controls["m1VoiceCb"];
                ComboBox aNarratorCb = (ComboBox)aForm.Controls["narratorCb"];
                // Each entry is the gender letter plus the description, and "No Voice" follows the
                // last voice.
                Assert.Equal(new[] { "M: " + Utility.Voices[0].DescriptionValue, "F: " + Utility.Voices[1].DescriptionValue, "No Voice" },
                    aAnaCb.Items.Cast<string>());
                Assert.Equal(Utility.Voices.FindName(ZIRA), aAnaCb.SelectedIndex);

                aAnaCb.SelectedIndex = Utility.Voices.FindName(DAVID);
                // Index GetCount() is one past the last voice, the "No Voice" entry, which leaves
                // the Narrator with a null voice after OK.
                aNarratorCb.SelectedIndex = Utility.Voices.GetCount();
                ((Button)aForm.Controls["okBtn"]).PerformClick();

                Assert.Equal(DialogResult.OK, aForm.DialogResult);
                Assert.Equal(DAVID, Utility.Members.GetCodename("Ana").VoiceValue);
                Assert.Null(Utility.Members.GetCodename("Narrator").VoiceValue);
                string aSaid = Captured(() => Utility.TextAdd(new RichTextBox(), Utility.Members, Utility.Voices,
                    "Ana", "Now in David's voice.", false, Adventure.SpeakLevel._Minimal));
                Assert.Contains(DAVID + ": Now in David's voice.", aSaid);
            }
        }

        [Fact]
        public void SayShowsColouredNameAndSpeaksInMembersVoice()
        {
            using (new Form1())
            {
                RichTextBox aBox = new RichTextBox();
                string aSaid = Captured(() => Utility.TextAdd(aBox, Utility.Members, Utility.Voices,
                    "Ana", "Hello there.", false, Adventure.SpeakLevel._Minimal));

                Assert.Equal("Ana: Hello there.", aBox.Text.TrimEnd());
                // The first three characters are the speaker's name, coloured in the member's
                // primary colour.
                aBox.Select(0, 3);
                Assert.Equal(Utility.Members.GetCodename("Ana").PrimaryColorValue.ToArgb(), aBox.SelectionColor.ToArgb());
                // This range lies inside the spoken text, which keeps the box's own colour.
                aBox.Select(6, 5);
                Assert.Equal(aBox.ForeColor.ToArgb(), aBox.SelectionColor.ToArgb());
                // Exactly one line is expected, spoken in Ana's voice as picked when the form was
                // built.
                Assert.Equal(ZIRA + ": Hello there." + Environment.NewLine, aSaid);
            }
        }

        [Theory]
        [InlineData("Stranger", "Stranger: Hi", true)]
        [InlineData("Narrator", "Hi", false)]
        [InlineData("No Voice", "Hi", false)]
        [InlineData("", "Hi", false)]
        public void TextAddPrefixRules(string aName, string aShown, bool aRed)
        {
            using (new Form1())
            {
                RichTextBox aBox = new RichTextBox();
                Captured(() => Utility.TextAdd(aBox, Utility.Members, Utility.Voices, aName, "Hi", false, Adventure.SpeakLevel._Minimal));

                Assert.Equal(aShown, aBox.Text.TrimEnd());
                aBox.Select(0, 1);
                Assert.Equal(aRed, aBox.SelectionColor.ToArgb() == Color.Red.ToArgb());
            }
        }

        [Theory]
        [InlineData("Stranger", true, Adventure.SpeakLevel._Minimal)]
        [InlineData("", true, Adventure.SpeakLevel._Minimal)]
        [InlineData("Ox", true, Adventure.SpeakLevel._None)]
        public void TextAddLeavesLinesUnspoken(string aName, bool aPriority, Adventure.SpeakLevel aLevel)
        {
            using (new Form1())
            {
                string aSaid = Captured(() => Utility.TextAdd(new RichTextBox(), Utility.Members, Utility.Voices,
                    aName, "Quiet.", aPriority, aLevel));
                Assert.Equal("", aSaid);
            }
        }

        [Fact]
        public void MemberWithoutVoiceIsNotSpoken()
        {
            using (new Form1())
            {
                // The change is made on the shared member, so TextAdd finds no voice for Ox.
                Utility.Members.GetCodename("Ox").VoiceValue = null;
                string aSaid = Captured(() => Utility.TextAdd(new RichTextBox(), Utility.Members, Utility.Voices,
                    "Ox", "Quiet.", true, Adventure.SpeakLevel._Minimal));
                Assert.Equal("", aSaid);
            }
        }

        [Fact]
        public void NarratorSpeaksListsAndSelectsVoices()
        {
            string aSaid = Captured(() =>
            {
                Narrator.SetVoice(DAVID);
                Narrator.Speak("One.");
                // Naming a voice leaves it selected, so the next Speak, "Three.", is still in
                // Zira's voice.
                Narrator.Speak(ZIRA, "Two.");
                Narrator.SpeakSync("Three.");
                Narrator.SpeakSync(DAVID, "Four.");
                Narrator.ListVoices();
            });
            // Each voice is listed with its gender and culture, and the final newline leaves an
            // empty last item after the split.
            Assert.Equal(new[] { DAVID + ": One.", ZIRA + ": Two.", ZIRA + ": Three.", DAVID + ": Four.",
                "Available voices:", "- " + DAVID + " (Male, en-US)", "- " + ZIRA + " (Female, en-US)", "" },
                aSaid.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            // An unknown voice name ends in the synthesizer's ArgumentException.
            Assert.Throws<ArgumentException>(() => Narrator.Speak("No Such Voice", "Five."));
        }

        [Fact]
        public void ChooseVoiceSelectsByNumberAndKeepsVoiceOnBadInput()
        {
            Narrator.SetVoice(DAVID);
            // The answer "2" picks the second listed voice, Zira.
            string aSaid = Captured(Narrator.ChooseVoice, "2\n");
            Assert.StartsWith("1. " + DAVID + " (Male, en-US)" + Environment.NewLine + "2. " + ZIRA, aSaid);
            Assert.EndsWith(ZIRA + ": Voice selected." + Environment.NewLine, aSaid);

            // "x" is not a number and 3 is past the two voices, so each keeps Zira, the voice that
            // speaks the message.
            foreach (string aInput in new[] { "x\n", "3\n" })
            {
                aSaid = Captured(Narrator.ChooseVoice, aInput);
                Assert.EndsWith(ZIRA + ": Invalid choice. Using default voice." + Environment.NewLine, aSaid);
            }
        }
    }
}
