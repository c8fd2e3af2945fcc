/*
 * Each test runs the Chatbot program in a fresh temporary directory holding its own copy of
 * Phrases.db, so keywords learned in one talk stay for later talks in the same test but never
 * reach another test. Talk joins the user's lines with newlines and feeds them to the program,
 * then keeps only the computer's replies. The tests check the greeting, keyword choice, pronoun
 * reflection, learning, quitting and the mailed chat log; the mail test listens with a local
 * netDumbster server.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using netDumbster.smtp;
using Xunit;

namespace Chatbot.Tests
{
    // Every talk ends by mailing its log to the SMTP server of the settings: in one class, they run one at a time.
    public class ChatbotTests
    {
        /// <summary>
        /// The greeting is picked from these, so a test can only check membership.
        /// </summary>
        static readonly string[] Greetings = { "HELLO. NICE TO MEET YOU.", "HOWDY! THANKS FOR COMING TO CHAT WITH ME!", "HELLO! HOW ARE YOU TODAY?", "HOW'S IT GOING?", "HEY! SO, HOW ABOUT THIS WEATHER?" };
        static readonly string[] NotUnderstood = { "I DO NOT UNDERSTAND.", "THAT IS BEYOND ME.", "I AM LOST.", "THAT MEANS NOTHING TO ME." };

        // A working directory of its own with a fresh Phrases.db, kept across the talks of one test.
        readonly string dir = Directory.CreateTempSubdirectory("chatbot").FullName;

        /// <summary>
        /// Phrases.db must sit beside the test binaries; the copy is made once per test, since
        /// xUnit builds a new instance for each one.
        /// </summary>
        public ChatbotTests() => File.Copy("Phrases.db", Path.Combine(dir, "Phrases.db"));

        // What the computer said, one reply a line, without the user's prompts.
        string[] Talk(params string[] lines)
        {
            var (output, _) = Run.Program("Chatbot", string.Join("\n", lines) + "\n", dir);
            // "COMPUTER: " is 10 characters long, so ">>COMPUTER: HI" becomes "COMPUTER: HI" and
            // then "HI".
            return output.Split('\n').Select(l => l.Replace(">>", "")).Where(l => l.StartsWith("COMPUTER: ")).Select(l => l.Substring(10)).ToArray();
        }

        [Fact]
        public void Greets_then_answers_the_longest_whole_word_keyword()
        {
            var (output, spoken) = Run.Program("Chatbot", "how are you\nhow\nhowdy\nno\nbye\n", dir);
            // The greeting is expected on the very first output line, before any input is
            // answered.
            string greeting = output.Split('\n')[0].Substring(10);

            Assert.Contains(greeting, Greetings);
            // The same greeting must also show up in the second result that Run.Program returns.
            Assert.Contains(greeting, spoken);
            Assert.Contains("COMPUTER: I AM FINE, THANK YOU.", output);
            Assert.Contains("COMPUTER: THAT IS A GOOD QUESTION.", output);
            Assert.Contains("COMPUTER: I AM AFRAID I'M NOT SURE WHAT YOU ARE SAYING. WOULD YOU LIKE TO TEACH ME?", output);
        }

        [Fact]
        public void Reflects_the_rest_of_the_input_with_pronouns_swapped()
        {
            // The transposed input competes with the reply; the second ask gives whichever was not used.
            var replies = Talk("i feel sad about my dog", "hi", "i feel sad about my dog", "bye");

            Assert.Contains("WHY DO YOU FEEL SAD ABOUT YOUR DOG ?", replies);
            // The reflected form keeps the spaces around the input, which is why the string starts
            // and ends with one.
            Assert.Contains(" I FEEL SAD ABOUT YOUR DOG ", replies);
        }

        [Fact]
        public void Empty_input_and_a_repeated_line_get_their_replies()
        {
            var replies = Talk("", "hi", "hi", "bye");

            // Skip(1) drops the greeting, leaving the replies to "", "hi" and the repeated "hi" in
            // order.
            Assert.Equal(new[] { "PLEASE SAY SOMETHING.", "HELLO THERE.", "YOU JUST SAID THAT." }, replies.Skip(1).Take(3));
        }

        [Fact]
        public void Learns_a_keyword_and_its_replies_for_later_talks()
        {
            // The lines accept the lesson, name ZEBRA, confirm it and give two replies, STRIPES
            // and BLACK AND WHITE; then "hi" and "zebra" test it.
            var replies = Talk("zebra", "yes", "zebra", "yes", "stripes", "yes", "yes", "black and white", "yes", "no", "hi", "zebra", "bye");

            Assert.Contains("THANK YOU FOR TEACHING ME. I HAVE BEEN LEARNED.", replies);
            // The last reply is the goodbye, so [^2] is the answer to the final "zebra".
            Assert.Contains(replies[^2], new[] { "STRIPES", "BLACK AND WHITE" });
            // A second run in the same directory proves that the lesson was saved in Phrases.db;
            // [1] skips the greeting.
            Assert.Contains(Talk("zebra", "bye")[1], new[] { "STRIPES", "BLACK AND WHITE" });
        }

        [Fact]
        public void Learn_mode_refuses_a_declined_lesson_a_known_keyword_and_a_fifth_reply()
        {
            var (output, _) = Run.Program("Chatbot", string.Join("\n",
                "zebra", "no",
                "lion", "yes", "hello", "yes",
                "tiger", "yes", "tiger", "yes", "r1", "yes", "yes", "r2", "yes", "yes", "r3", "yes", "yes", "r4", "yes", "yes", "r5", "yes", "no",
                "bye") + "\n", dir);

            // The refusal is followed by any one of the not-understood replies.
            Assert.Contains(NotUnderstood, u => output.Contains("COMPUTER: YOU MUST NOT WANT TO TEACH ME ANYTHING! THEN " + u));
            Assert.Contains("SOMETHING FAILED. UNABLE TO ENTER KEYWORD.", output);
            Assert.Contains("COMPUTER: SOMETHING FAILED. ABORTING", output);
            Assert.Contains("I SHOULD RESPOND TO IT \"R4\". I HAVE LEARNED SUCCESSFULLY", output);
            Assert.Contains("SOMETHING FAILED. RESPONSE WAS NOT ADDED.", output);
        }

        [Fact]
        public void Stores_the_answer_to_its_own_question()
        {
            Assert.Contains("I AM A CHATBOT. WHO ARE YOU?", Talk("who are you", "alice", "no", "bye"));

            // The answer given to the chatbot's question becomes the reply to that question,
            // padded with spaces.
            Assert.Equal(" ALICE ", Talk("i am a chatbot who are you", "bye")[1]);
        }

        [Fact]
        public void Each_quit_word_ends_the_talk()
        {
            // The quit word may vary in case and carry punctuation, a comma or a space.
            foreach (string quit in new[] { "QUIT", "bye.", "GoodBye", "exit!", "good, bye" })
                Assert.Equal("IT WAS A PLEASURE TO MEET YOU. GOODBYE", Talk(quit).Last());
        }

        [Fact]
        public void Mails_the_chat_log_to_the_server_of_the_settings_when_the_user_quits()
        {
            // The server must be listening before the talk starts, and using disposes of it when
            // the test ends.
            using var server = Configuration.Configure().WithAddress(IPAddress.Loopback).WithPort(2525).Build();

            Talk("zebra", "yes", "zebra", "yes", "stripes", "yes", "no", "flurb", "no", "bye");

            var mail = Assert.Single(server.ReceivedEmail);
            string body = mail.MessageParts[0].BodyData.Replace("\r\n", "\n");
            // The log ends with the assembly version of the built Chatbot.dll.
            string version = AssemblyName.GetAssemblyName(Path.Combine(Run.Output("Chatbot"), "Chatbot.dll")).Version.ToString();
            Assert.Equal("chatlog@mail.example", mail.FromAddress.Address);
            Assert.Equal("recipient@mail.example", Assert.Single(mail.ToAddresses).Address);
            Assert.Equal("Chat log", mail.Subject);
            Assert.Contains("USER:  FLURB \nNOT UNDERSTOOD -  FLURB \n", body);
            Assert.Contains("\n ADDED INFORMATION: \nZEBRA Response(s): STRIPES \n", body);
            Assert.Contains("\n NOT UNDERSTOOD: \n ZEBRA  FLURB \n", body);
            Assert.Contains("COMPUTER: IT WAS A PLEASURE TO MEET YOU. GOODBYE\n", body);
            // TrimEnd removes the trailing line break, so the BUILD line must be the last text.
            Assert.EndsWith("\nBUILD: " + version, body.TrimEnd());
        }
    }
}
