// Stand-in for the speech device: System.Speech works on Windows only. Speak writes the text
// to standard error, so a run shows what would have been spoken.
using System;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer : IDisposable
    {
        public void Speak(string textToSpeak)
        {
            Console.Error.WriteLine(textToSpeak);
        }

        // No device is held, so there is nothing to release.
        public void Dispose()
        {
        }
    }
}
