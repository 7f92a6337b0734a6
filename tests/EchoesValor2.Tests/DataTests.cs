/*
 * Checks that rosters and voice lists survive a write and read through files, that their lookups
 * find members and voices, and that logging and the story value parsers behave as expected.
 * SampleRoster and SampleVoices build fresh, identical data on each call, so a test can compare
 * what it read, or a list after a failed read, against a second copy through ToXML. The
 * read-failure theory uses the same bad file for all three types, and the logging tests rely on
 * the log file written by the program's NLog configuration.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Speech.Synthesis;
using System.Xml.Linq;
using EchoesValor2;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

namespace EchoesValor2.Tests
{
    public class DataTests
    {
        private static MemberList SampleRoster()
        {
            MemberList aList = new MemberList();
            // Color.FromArgb(18, 52, 86) is not a named colour, so PrimaryColorHtmlValue writes it
            // as "#123456" (hex 12, 34, 56), the same text the colour helper test parses.
            aList.AddItem(new MemberItem { NameValue = "Ana Full", CodenameValue = "Ana", VoiceValue = "Zira",
                VoicePref1Value = "Zira", VoicePref2Value = "Hazel", GenderValue = VoiceGender.Female,
                PrimaryColorValue = Color.FromArgb(18, 52, 86) });
            // Ox has a null voice and no preferences, so the object initializer leaves both
            // preferences at the "unused" that Reset set in the constructor.
            aList.AddItem(new MemberItem { NameValue = "Ox Full", CodenameValue = "Ox", VoiceValue = null,
                GenderValue = VoiceGender.Male, PrimaryColorValue = Color.DarkGreen });
            // The current index and header are checked as well: 507 reads the index back and the
            // log test expects "CurIdx=1".
            aList.CurIdxValue = 1;
            aList.HeaderValue = "team";
            return aList;
        }

        private static VoiceList SampleVoices()
        {
            VoiceList aList = new VoiceList();
            aList.AddItem(new VoiceItem("David", "a man", VoiceGender.Male));
            aList.AddItem(new VoiceItem("Zira", "a woman", VoiceGender.Female));
            aList.HeaderValue = "voices";
            return aList;
        }

        [Fact]
        public void RosterFileKeepsEveryFieldAndFindsMembers()
        {
            string aFile = Path.GetTempFileName();
            // A name cut inside a surrogate pair fails the write, and the file must be closed again.
            MemberList aCut = SampleRoster();
            aCut[1].NameValue = "Ox \uD83D";
            // The lone high surrogate makes the write fail; the next write goes to the same path
            // and is expected to succeed.
            Assert.False(aCut.WriteFile(aFile));
            Assert.True(SampleRoster().WriteFile(aFile));
            MemberList aRead = new MemberList();
            Assert.True(aRead.ReadFile(aFile));

            // Equal ToXML text shows that every serialized field made the round trip, and the
            // checks after it cover the fields held in another form.
            Assert.Equal(SampleRoster().ToXML(), aRead.ToXML());
            // Colours are compared through ToArgb, so only the channel values count and not
            // whether each Color is named.
            Assert.Equal(Color.FromArgb(18, 52, 86).ToArgb(), aRead[0].PrimaryColorValue.ToArgb());
            Assert.Equal(Color.DarkGreen.ToArgb(), aRead[1].PrimaryColorValue.ToArgb());
            Assert.Equal(VoiceGender.Female, aRead[0].GenderValue);
            Assert.Equal("Hazel", aRead[0].VoicePref2Value);
            // The null voice comes back null after the read, like a member that was never given a
            // voice.
            Assert.Null(aRead[1].VoiceValue);
            Assert.Equal(1, aRead.CurIdxValue);

            Assert.Equal(1, aRead.FindName("Ox Full"));
            Assert.Equal("Ana", aRead.GetName("Ana Full").CodenameValue);
            Assert.Equal("Ox Full", aRead.GetCodename("Ox").NameValue);
            // The voice lookups search the members' VoiceValue, so "Zira" finds Ana at index 0 and
            // GetVoice returns that same object.
            Assert.Equal(0, aRead.FindVoice("Zira"));
            Assert.Same(aRead[0], aRead.GetVoice("Zira"));
            // FindNameVoice goes from the member's name to its voice "Zira", then to that
            // VoiceItem in the given voice list.
            Assert.Equal("a woman", aRead.FindNameVoice("Ana Full", SampleVoices()).DescriptionValue);
            Assert.Equal("a woman", aRead.FindCodenameVoice("Ana", SampleVoices()).DescriptionValue);
            Assert.Null(aRead.FindCodenameVoice("Nobody", SampleVoices()));
        }

        [Fact]
        public void VoiceFilesKeepEveryFieldAndFindVoices()
        {
            string aFile = Path.GetTempFileName();
            // A name cut inside a surrogate pair fails each write, and the file must be closed again.
            VoiceItem aCut = new VoiceItem("Zira \uD83D", "a woman", VoiceGender.Female);
            Assert.False(aCut.WriteFile(aFile));
            VoiceList aCutList = SampleVoices();
            aCutList.AddItem(aCut);
            Assert.False(aCutList.WriteFile(aFile));
            Assert.True(SampleVoices().WriteFile(aFile));
            VoiceList aRead = new VoiceList();
            Assert.True(aRead.ReadFile(aFile));

            Assert.Equal(SampleVoices().ToXML(), aRead.ToXML());
            Assert.Equal(VoiceGender.Female, aRead[1].Gender);
            Assert.Equal(1, aRead.FindName("Zira"));
            Assert.Equal("a man", aRead.GetName("David").DescriptionValue);
            Assert.Equal(0, aRead.FindDescription("a man"));
            Assert.Equal("Zira", aRead.GetDescription("a woman").NameValue);
            Assert.Equal("Zira", aRead.GetItem(1).NameValue);
            // GetItem gives null for an index past either end instead of throwing.
            Assert.Null(aRead.GetItem(2));
            Assert.Null(aRead.GetItem(-1));

            Assert.True(VoiceItem.Tester());
            VoiceItem aItem = new VoiceItem();
            // testVoice.xml is a relative path, resolved against the working directory, and is
            // expected to hold data once Tester has returned true.
            Assert.True(aItem.ReadFile("testVoice.xml"));
            Assert.Equal("aaa", aItem.NameValue);
            Assert.Equal(VoiceGender.Male, aItem.Gender);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("<MemberList><TheListValue>")]
        public void ReadFileFailureLeavesObjectsAsTheyWere(string aContent)
        {
            // A new Guid name gives a path that does not exist yet, which the null row needs.
            string aFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            if (aContent != null)
            {
                File.WriteAllText(aFile, aContent);
            }
            MemberList aRoster = SampleRoster();
            VoiceList aVoices = SampleVoices();
            VoiceItem aVoice = new VoiceItem("David", "a man", VoiceGender.Male);

            Assert.False(aRoster.ReadFile(aFile));
            Assert.False(aVoices.ReadFile(aFile));
            Assert.False(aVoice.ReadFile(aFile));

            // A failed read must not have cleared or partly filled the objects.
            Assert.Equal(SampleRoster().ToXML(), aRoster.ToXML());
            Assert.Equal(SampleVoices().ToXML(), aVoices.ToXML());
            Assert.Equal("David", aVoice.NameValue);
        }

        [Fact]
        public void LogDumpsReachTheShippedLogOnlyWhenTheLevelIsOn()
        {
            // A new header makes the assertions match only lines written by this run, not lines
            // already in the log.
            string aHeader = Guid.NewGuid().ToString();
            SampleRoster().Logit(LogLevel.Info, "  ", aHeader);
            SampleVoices().LogitL(LogLevel.Info, "  ", aHeader);
            LogManager.Flush();
            string aLog;
            // FileShare.ReadWrite allows the open while NLog may still hold the log file for
            // writing.
            using (FileStream aStream = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EchoesValor2.log"),
                FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                aLog = new StreamReader(aStream).ReadToEnd();
            }
            Assert.Contains("  " + aHeader + " MemberList. CurIdx=1, item count=2:", aLog);
            // The ten leading spaces are the two of the indent passed in plus the eight
            // MemberItem.LogitToString puts before its field line.
            Assert.Contains("          mName='Ana Full', mCodename='Ana', mVoice='Zira'", aLog);
            Assert.Contains("          name=Zira (a woman)", aLog);

            // The shipped configuration is expected to have Debug off, so every dump method
            // returns empty text.
            Assert.Equal("", SampleRoster().LogitLToString(LogLevel.Debug, "", "h"));
            Assert.Equal("", SampleVoices().LogitToString(LogLevel.Debug, "", "h"));
            Assert.Equal("", SampleRoster()[0].LogitToString(LogLevel.Debug, "", "h"));
            Assert.Equal("", SampleVoices()[0].LogitLToString(LogLevel.Debug, "", "h"));
        }

        [Fact]
        public void FatalDumpsAreLoggedWhileErrorIsOff()
        {
            LoggingConfiguration aOld = LogManager.Configuration;
            MemoryTarget aMemory = new MemoryTarget("memory") { Layout = "${message}" };
            LoggingConfiguration aConfig = new LoggingConfiguration();
            // Only Fatal goes to the memory target, so Error is off while Fatal is on.
            aConfig.AddRule(LogLevel.Fatal, LogLevel.Fatal, aMemory);
            LogManager.Configuration = aConfig;
            try
            {
                Assert.True(IdLibrary.WithinLoggerLevel(LogLevel.Fatal));
                Assert.False(IdLibrary.WithinLoggerLevel(LogLevel.Error));
                SampleVoices().Logit(LogLevel.Fatal, "", "dump");
                // Single requires exactly one message, so the whole list dump must arrive as one
                // log call.
                Assert.Contains("mName='Zira', mDescription='a woman'", aMemory.Logs.Single());
            }
            finally
            {
                // The configuration is restored even on failure, as the log test after this one
                // reads the shipped log.
                LogManager.Configuration = aOld;
            }
        }

        [Fact]
        public void StoryValueHelpersReadTheirValues()
        {
            // Both the number with its dot and the space after it are removed.
            Assert.Equal("Hello", Utility.RemoveLeadingNumberDot("12. Hello"));
            Assert.True(Utility.ElementToBool(XElement.Parse("<b> True </b>")));
            Assert.True(Utility.AttributeToBool(new XAttribute("b", "true")));
            Assert.Equal(42, Utility.ElementToInt(XElement.Parse("<i>42</i>")));
            Assert.Equal(-7, Utility.AttributeToInt(new XAttribute("i", "-7")));
            Assert.Equal(Color.FromArgb(18, 52, 86).ToArgb(), Utility.ElementToColor(XElement.Parse("<c>#123456</c>")).ToArgb());
            Assert.True(IdLibrary.AnyIdError(IdLibrary.TriResult.NOTFOUND));
            Assert.False(IdLibrary.AnyIdError(IdLibrary.TriResult.SUCCESS));
        }

        [Fact]
        public void StoryValueHelpersFallBackOnBadValues()
        {
            // With nothing after the dot the result is empty text.
            Assert.Equal("", Utility.RemoveLeadingNumberDot("12."));
            Assert.False(Utility.ElementToBool(XElement.Parse("<b>yes</b>")));
            Assert.False(Utility.ElementToBool(XElement.Parse("<b/>")));
            Assert.False(Utility.AttributeToBool(null));
            // "1.5" is not an integer, so the helper gives 0.
            Assert.Equal(0, Utility.ElementToInt(XElement.Parse("<i>1.5</i>")));
            // 99999999999 is larger than int.MaxValue (2147483647), so it also gives 0 instead of
            // overflowing.
            Assert.Equal(0, Utility.AttributeToInt(new XAttribute("i", "99999999999")));
            Assert.Equal(Color.Black, Utility.ElementToColor(XElement.Parse("<c>no such colour</c>")));
            // A missing element gives black, as an unknown colour name does.
            Assert.Equal(Color.Black, Utility.ElementToColor(null));
        }
    }
}
