/*
 * Holds shared helpers: a StringWriter that reports UTF-8 as its encoding, a three-way result enum
 * with a test that treats anything but SUCCESS as an error, and a test of whether a given NLog
 * level is enabled on this class's own logger.
 */
namespace EchoesValor2 {
    [System.Serializable]
    public class IdLibrary {

        /// <summary>
        /// The base StringWriter reports UTF-16, so this override makes anything that reads the
        /// writer's Encoding, such as an XML declaration, state UTF-8 instead.
        /// </summary>
        public class Utf8StringWriter : System.IO.StringWriter {
            public override System.Text.Encoding Encoding {
                get { return System.Text.Encoding.UTF8; }
            }
        }

        public static string CLASS_NAME = typeof(IdLibrary).ToString();

        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        public enum TriResult {
            SUCCESS, NOTFOUND, FAIL
        }

        /// <summary>
        /// NOTFOUND and FAIL both return true, so a caller cannot tell them apart from this result
        /// alone.
        /// </summary>
        public static bool AnyIdError(TriResult aResult) {
            if (aResult != TriResult.SUCCESS) {
                return true;
            }else {
                return false;
            }
        }

        /// <summary>
        /// Each level is matched to the same Is*Enabled flag of this class's logger, so the answer
        /// follows this class's logging configuration, not the caller's.
        /// </summary>
        public static bool WithinLoggerLevel(NLog.LogLevel aLevel) {

            if ((aLevel == NLog.LogLevel.Trace) && (logger.IsTraceEnabled)) {
                return true;
            }

            if ((aLevel == NLog.LogLevel.Debug) && (logger.IsDebugEnabled)) {
                return true;
            }

            if ((aLevel == NLog.LogLevel.Info) && (logger.IsInfoEnabled)) {
                return true;
            }

            if ((aLevel == NLog.LogLevel.Warn) && (logger.IsWarnEnabled)) {
                return true;
            }

            if ((aLevel == NLog.LogLevel.Error) && (logger.IsErrorEnabled)) {
                return true;
            }

            if ((aLevel == NLog.LogLevel.Fatal) && (logger.IsFatalEnabled)) {
                return true;
            }

            // Off and any other level fall through and report false.
            return false;
        }
    }
}
