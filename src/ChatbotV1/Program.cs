// Small Basic's compiler makes _Main the entry point; C# needs a Main that calls it.
static class Program
{
    static void Main() => _SmallBasicProgram._Main();
}
