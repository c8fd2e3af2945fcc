// Replaces Small Basic's library, which no registry serves here: only the members that the
// compiled Small Basic program calls, each doing its work on the console.
using System;

namespace Microsoft.SmallBasic.Library
{
    // A Small Basic value; the program only ever holds text in it.
    public struct Primitive
    {
        private readonly string text;

        private Primitive(string text)
        {
            this.text = text;
        }

        public static implicit operator Primitive(string text) => new Primitive(text);

        public override string ToString() => text ?? "";
    }

    public static class TextWindow
    {
        // A colour name such as "blue" or "red".
        public static Primitive BackgroundColor
        {
            set { Console.BackgroundColor = Enum.Parse<ConsoleColor>(value.ToString(), true); }
        }

        public static Primitive ForegroundColor
        {
            set { Console.ForegroundColor = Enum.Parse<ConsoleColor>(value.ToString(), true); }
        }

        public static Primitive Title
        {
            set { Console.Title = value.ToString(); }
        }

        public static void WriteLine(Primitive data) => Console.WriteLine(data);

        public static Primitive Read() => Console.ReadLine();

        // Keeps the window open until a key is pressed.
        public static void PauseIfVisible()
        {
            Console.Write("Press any key to continue...");
            Console.ReadKey(true);
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        // The console is ready as it is.
        public static void BeginProgram()
        {
        }

        // Puts the console's colours back.
        public static void EndProgram() => Console.ResetColor();
    }
}
