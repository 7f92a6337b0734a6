/*
 * Speaks text aloud and lists or picks installed voices through one shared SpeechSynthesizer built
 * when the class is first used. Selecting a voice changes it on that shared instance, so the voice
 * stays in force for every later call until another voice is selected. The async methods queue
 * speech and return at once; the sync ones block until the text has been spoken.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Speech.Synthesis;

namespace EchoesValor2
{
    public static class Narrator
    {
        private static SpeechSynthesizer synth;

        static Narrator()
        {
            // One synthesizer serves the whole program, so voice, volume and rate settings are
            // shared by every caller.
            synth = new SpeechSynthesizer();
            // Volume runs from 0 to 100, so this is full loudness, and Rate 0 is the middle of the
            // -10 to 10 speed scale.
            synth.Volume = 100;
            synth.Rate = 0;
        }

        public static void Speak(string text)
        {
            synth.SpeakAsync(text);
        }


        public static void Speak(string name, string text)
        {
            // The selected voice stays on the shared synthesizer after this call, so later plain
            // Speak calls also use it.
            synth.SelectVoice(name);
            synth.SpeakAsync(text);
        }

        public static void SpeakSync(string text)
        {
            synth.Speak(text);
        }

        public static void SpeakSync(string name, string text)
        {
            synth.SelectVoice(name);
            synth.Speak(text);
        }

        public static void ListVoices()
        {
            Console.WriteLine("Available voices:");
            foreach (var voice in synth.GetInstalledVoices())
            {
                var info = voice.VoiceInfo;
                Console.WriteLine($"- {info.Name} ({info.Gender}, {info.Culture})");
            }
        }

        public static List<InstalledVoice> GetAvailableVoices()
        {

            return synth.GetInstalledVoices().ToList();
        }

        public static void ChooseVoice()
        {
            var voices = synth.GetInstalledVoices();

            // Entries are shown numbered from 1, so the typed number maps back to index choice -
            // 1.
            for (int i = 0; i < voices.Count; i++)
            {
                var info = voices[i].VoiceInfo;
                Console.WriteLine($"{i + 1}. {info.Name} ({info.Gender}, {info.Culture})");
            }

            Console.Write("\nSelect a voice by number: ");
            // A non-number, 0, or a number above the voice count falls to the else branch, which
            // leaves the current voice unchanged.
            if (int.TryParse(Console.ReadLine(), out int choice) && choice > 0 && choice <= voices.Count)
            {
                synth.SelectVoice(voices[choice - 1].VoiceInfo.Name);
                Speak("Voice selected.");
            }
            else
            {
                Speak("Invalid choice. Using default voice.");
            }
        }



        public static void SetVoice(string voiceName)
        {
            synth.SelectVoice(voiceName);
        }
    }
}
