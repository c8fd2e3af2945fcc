/*
 * Runs a short console chat that asks three questions in order, stores each typed answer in a
 * static field, echoes each one back, and then repeats all three in a closing summary.
 */
using Microsoft.SmallBasic.Library;

internal sealed class _SmallBasicProgram
{
    /// <summary>
    /// The three answers stay in these fields so the summary at the end can reuse them after the
    /// questions are done.
    /// </summary>
    private static Primitive name;
    private static Primitive feeling;
    private static Primitive school;
    internal static void _Main()
    {
        // Paired with EndProgram at the end of _Main, so every TextWindow call happens between the
        // two.
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        TextWindow.BackgroundColor = "blue";
        TextWindow.ForegroundColor = "red";
        TextWindow.Title = "Chatbot V1.0";
        TextWindow.WriteLine("Hello");
        TextWindow.WriteLine("What is your name?");
        name = TextWindow.Read();
        TextWindow.WriteLine("Nice to meet you " + (name));
        TextWindow.WriteLine("How are you feeling?");
        feeling = TextWindow.Read();
        TextWindow.WriteLine("I am also feeling " + (feeling));
        TextWindow.WriteLine("What did you do at school today?");
        school = TextWindow.Read();
        TextWindow.WriteLine("I also did " + (school));
        TextWindow.WriteLine(" ");
        TextWindow.WriteLine("So we have just established that your name is " + (name));
        TextWindow.WriteLine("You are feeling " + (feeling));
        TextWindow.WriteLine("And that both our lessons were " + (school));
        // Waits for a key press only while the text window is shown, so the summary stays
        // readable.
        TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
}
