/*
 * Shows a dialog with four member rows and a narrator row, each pairing a label with a combo box
 * that lists every voice plus a final no-voice entry. The constructor hides every row, then fills
 * and shows one row per member with that member's current voice preselected. Each combo box keeps
 * the VoiceList in its Tag, so the OK handler can turn the selected index back into a voice name.
 * On OK, each member's VoiceValue is set from its row, with the no-voice entry giving null, and
 * the dialog result becomes OK.
 */
using System;
using static EchoesValor2.IdLibrary;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace EchoesValor2
{
    public partial class VoiceSelectForm : Form
    {
        // Remember the Current list of stuff
        private MemberList Members;

        /// <summary>
        /// Only the two-argument constructor sets Members, which okBtn_Click reads.
        /// </summary>
        public VoiceSelectForm()
        {
            InitializeComponent();
        }

        public VoiceSelectForm(MemberList aMembers, VoiceList aVoices)
        {
            InitializeComponent();

            Members = aMembers;
            LoadVoiceDropDowns(aMembers, aVoices);
            CenterToParent();
        }

        private void LoadVoiceDropDowns(MemberList aMembers, VoiceList aVoices)
        {
            // Rows are chosen by list position: the narrator always goes to the N row and others
            // to rows 1 to 3 by index, with index 3 and above sharing row 4. E.g. members A, B,
            // narrator, C fill rows 1, 2, N and 4, leaving row 3 hidden.
            int i = 0;

            InitLine(m1NameLbl, "1", m1VoiceCb);
            InitLine(m2NameLbl, "2", m2VoiceCb);
            InitLine(m3NameLbl, "3", m3VoiceCb);
            InitLine(m4NameLbl, "4", m4VoiceCb);
            InitLine(narratorLbl, "N", narratorCb);

            // Load up all names that are currently present in the group, inc narrator
            for (i = 0; i < aMembers.GetCount(); i++)
            {
                Label aLabelRef;
                ComboBox aCbRef;
                // Select data for this line in the dialog
                MemberItem aMember = aMembers.GetItem(i);
                if (aMember.CodenameValue == Utility.NARRATOR)
                {
                    aLabelRef = narratorLbl;
                    aCbRef = narratorCb;
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            aLabelRef = m1NameLbl;
                            aCbRef = m1VoiceCb;
                            break;
                        case 1:
                            aLabelRef = m2NameLbl;
                            aCbRef = m2VoiceCb;
                            break;
                        case 2:
                            aLabelRef = m3NameLbl;
                            aCbRef = m3VoiceCb;
                            break;
                        default:
                            aLabelRef = m4NameLbl;
                            aCbRef = m4VoiceCb;
                            break;
                    }
                }

                // Position 0 is marked "(You)" even when that member is the narrator.
                if (i == 0)
                {
                    // Mark that this is our speaker
                    aLabelRef.Text = aMember.CodenameValue + " (You)";
                }
                else
                {
                    aLabelRef.Text = aMember.CodenameValue;
                }
                LoadVoiceEntry(aCbRef, aMember, aVoices);

                aLabelRef.Visible = true;
                aCbRef.Visible = true;
            }

        }

        /// <summary>
        /// Every row starts hidden with its default text, so rows with no member stay hidden.
        /// </summary>
        private void InitLine(Label aNameLbl, string aNameValue, ComboBox aVoiceCb)
        {
            // Assign a default name value for the label
            aNameLbl.Text = aNameValue;
            aNameLbl.Visible = false;

            // Clear out all voice names for the combo box
            aVoiceCb.Items.Clear();
            aVoiceCb.Visible = false;
        }

        /// <summary>
        /// Combo index i matches voice index i because voices are added in list order; the no-voice
        /// entry sits at index Count. E.g. with 3 voices and no matching name, SelectedIndex ends
        /// at 3. Any gender other than Female is shown as "M: ".
        /// </summary>
        private void LoadVoiceEntry(ComboBox aCb, MemberItem aMember, VoiceList aVoices)
        {
            VoiceItem theVoice = aMember != null ? aVoices.GetName(aMember.VoiceValue) : null;
            int i;

            // Clear out the combo box
            aCb.Items.Clear();

            // Remember these voices in this combo box
            aCb.Tag = aVoices;

            aCb.SelectedIndex = -1;
            for (i = 0; i < aVoices.GetCount(); i++)
            {
                VoiceItem item = aVoices[i];
                String gender = item.Gender == VoiceGender.Female ? "F: " : "M: ";
                aCb.Items.Add(gender + item.DescriptionValue);

                // See if this voice matches what was selected.
                if (theVoice != null && item.NameValue == theVoice.NameValue)
                {
                    aCb.SelectedIndex = i;
                }
            }

            // This is the last item.
            aCb.Items.Add(Utility.NO_VOICE);

            // If no voice was set or found, select this as the active index
            if (theVoice == null)
            {
                aCb.SelectedIndex = i;
            }
        }


        /// <summary>
        /// Must use the same row mapping as LoadVoiceDropDowns so each member reads the combo box
        /// it was loaded into.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // Loop for each possible member
            for (int i = 0; i < Members.GetCount(); i++)
            {
                ComboBox aCbRef;
                // Select data for this line in the dialog
                MemberItem aMember = Members.GetItem(i);
                if (aMember.CodenameValue == Utility.NARRATOR)
                {
                    aCbRef = narratorCb;
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            aCbRef = m1VoiceCb;
                            break;
                        case 1:
                            aCbRef = m2VoiceCb;
                            break;
                        case 2:
                            aCbRef = m3VoiceCb;
                            break;
                        default:
                            aCbRef = m4VoiceCb;
                            break;
                    }
                }

                // Update this dialog
                UpdateVoice(aCbRef, aMember.CodenameValue);

            }
            // Gets hit when clicking the button.
            DialogResult = DialogResult.OK;
        }

        private void UpdateVoice(ComboBox aCb, string aCodename)
        {
            VoiceList currentVoiceList = aCb.Tag as VoiceList;
            int idx = aCb.SelectedIndex;
            // The no-voice entry (index equal to Count) or no selection (-1) gives null, which
            // clears the member's voice; e.g. with 3 voices, index 3 gives null.
            string name = (idx >= 0 && idx < currentVoiceList.GetCount()) ? currentVoiceList[idx].NameValue : null;

            MemberItem aMember = Members.GetCodename(aCodename);
            if (aMember != null)
            {
                if (aMember.VoiceValue != name)
                {
                    aMember.VoiceValue = name;
                }
            }
        }
    }
}
