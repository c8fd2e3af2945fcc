using Xunit;

namespace Chatbot.Tests
{
    public class ChatbotV1Tests
    {
        [Fact]
        public void Echoes_each_answer_and_sums_them_up()
        {
            // The closing key wait throws under piped input after everything is printed, so only the output counts.
            string output = Run.Program("ChatbotV1", "Ann\nhappy\nplayed chess\n").Out;

            Assert.Contains("Nice to meet you Ann\n", output);
            Assert.Contains("I am also feeling happy\n", output);
            Assert.Contains("I also did played chess\n", output);
            Assert.Contains("So we have just established that your name is Ann\nYou are feeling happy\nAnd that both our lessons were played chess\n", output);
        }
    }
}
