/*
 * Stand-in for System.Speech (Mono has none): a plain stand-in for the speaker. SpeakAsync writes
 * the text it is given to the program's log (log4net logger "loginfo") instead of speaking it.
 */
using log4net;

namespace System.Speech.Synthesis
{
    public class Prompt
    {
        public Prompt(string textToSpeak) { Text = textToSpeak; }

        public string Text { get; }
    }

    public class SpeechSynthesizer : IDisposable
    {
        private static readonly ILog log = LogManager.GetLogger("loginfo");

        public Prompt SpeakAsync(string textToSpeak)
        {
            log.Info("speak: " + textToSpeak);
            return new Prompt(textToSpeak);
        }

        public void Dispose() { }
    }
}
