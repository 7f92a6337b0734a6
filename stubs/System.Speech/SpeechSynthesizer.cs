// Stand-in for Windows' speech engine (System.Speech.Synthesis), which is not on Linux or Mono.
// Installed voices come from voices.txt beside the program, one voice a line:
// name|gender|culture|description. Speaking writes the voice's name and the text to standard
// output instead of sound.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;

namespace System.Speech.Synthesis
{
    public enum VoiceGender
    {
        NotSet, Male, Female, Neutral
    }

    public class VoiceInfo
    {
        public string Name { get; internal set; }
        public VoiceGender Gender { get; internal set; }
        public CultureInfo Culture { get; internal set; }
        public string Description { get; internal set; }
    }

    public class InstalledVoice
    {
        public VoiceInfo VoiceInfo { get; internal set; }
    }

    public class SpeechSynthesizer
    {
        private readonly ReadOnlyCollection<InstalledVoice> mVoices;
        private VoiceInfo mVoice;

        public int Volume { get; set; }
        public int Rate { get; set; }

        public SpeechSynthesizer()
        {
            string aFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "voices.txt");
            List<InstalledVoice> aVoices = new List<InstalledVoice>();
            foreach (string aLine in File.ReadAllLines(aFile).Where(aLine => aLine.Trim().Length > 0))
            {
                string[] aParts = aLine.Split('|');
                aVoices.Add(new InstalledVoice { VoiceInfo = new VoiceInfo {
                    Name = aParts[0].Trim(),
                    Gender = (VoiceGender)Enum.Parse(typeof(VoiceGender), aParts[1].Trim()),
                    Culture = new CultureInfo(aParts[2].Trim()),
                    Description = aParts[3].Trim() } });
            }
            mVoices = aVoices.AsReadOnly();
            // Until a voice is selected, the first installed voice speaks.
            mVoice = mVoices.Count > 0 ? mVoices[0].VoiceInfo : null;
        }

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            return mVoices;
        }

        public void SelectVoice(string aName)
        {
            InstalledVoice aVoice = mVoices.FirstOrDefault(aItem => aItem.VoiceInfo.Name == aName);
            if (aVoice == null)
            {
                throw new ArgumentException("Cannot set voice. No matching voice is installed or the voice was disabled.");
            }
            mVoice = aVoice.VoiceInfo;
        }

        public void Speak(string aText)
        {
            Console.WriteLine(mVoice.Name + ": " + aText);
        }

        // The real engine queues the text and returns at once; this one writes it at once.
        public void SpeakAsync(string aText)
        {
            Speak(aText);
        }
    }
}
