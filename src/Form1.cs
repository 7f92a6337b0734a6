using System;
using System.Drawing;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace EchoesValor2
{
    /// <summary>
    /// The story window: lines typed here are shown in the story box and read aloud in the
    /// speaker's voice.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Loads the installed voices and the team, gives each member its preferred voice, and
        /// lists the members' codenames as speakers.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            Utility.Voices = new VoiceList();
            foreach (InstalledVoice aVoice in Narrator.GetAvailableVoices())
            {
                VoiceInfo aInfo = aVoice.VoiceInfo;
                Utility.Voices.AddItem(new VoiceItem(aInfo.Name, aInfo.Description, aInfo.Gender));
            }

            Utility.FullMembers = new MemberList();
            AddMember(Utility.ANA, Utility.ZIRA_VOICE, Utility.HAZEL_GB_VOICE, VoiceGender.Female, Color.DarkViolet);
            AddMember(Utility.OX, Utility.DAVID_VOICE, Utility.GEORGE_GB_VOICE, VoiceGender.Male, Color.DarkGreen);
            AddMember(Utility.JAKOB, Utility.GEORGE_GB_VOICE, Utility.RAVI_IN_VOICE, VoiceGender.Male, Color.DarkBlue);
            AddMember(Utility.ELIAS, Utility.RAVI_IN_VOICE, Utility.DAVID_VOICE, VoiceGender.Male, Color.DarkOrange);
            AddMember(Utility.NARRATOR, Utility.HAZEL_GB_VOICE, Utility.ZIRA_VOICE, VoiceGender.Female, Color.Black);
            // The team shares its MemberItem objects with the full list, so a voice chosen for
            // one is chosen for both.
            Utility.Members = new MemberList(Utility.FullMembers);
            Utility.FullMembers.LoadFullMemberVoices(Utility.Voices);

            foreach (MemberItem aMember in Utility.Members)
            {
                speakerCb.Items.Add(aMember.CodenameValue);
            }
            speakerCb.SelectedIndex = 0;
        }

        private void AddMember(string aName, string aPref1, string aPref2, VoiceGender aGender, Color aColor)
        {
            Utility.FullMembers.AddItem(new MemberItem
            {
                NameValue = aName,
                CodenameValue = aName,
                VoicePref1Value = aPref1,
                VoicePref2Value = aPref2,
                GenderValue = aGender,
                PrimaryColorValue = aColor
            });
        }

        private void sayBtn_Click(object sender, EventArgs e)
        {
            Utility.TextAdd(storyRtb, Utility.Members, Utility.Voices, speakerCb.Text, lineTb.Text,
                false, Adventure.SpeakLevel._Minimal);
        }

        private void voicesBtn_Click(object sender, EventArgs e)
        {
            using (VoiceSelectForm aForm = new VoiceSelectForm(Utility.Members, Utility.Voices))
            {
                aForm.ShowDialog(this);
            }
        }
    }
}
