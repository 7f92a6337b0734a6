namespace EchoesValor2
{
    /// <summary>
    /// The story adventure. The story engine is not part of this code; only the speak levels that
    /// Utility.TextAdd reads are here.
    /// </summary>
    public class Adventure
    {
        // How much of the story is read aloud; _None reads nothing.
        public enum SpeakLevel
        {
            _None, _Minimal
        }
    }
}
