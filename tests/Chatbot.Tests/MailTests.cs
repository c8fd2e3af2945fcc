using System.IO;
using System.Net;
using System.Reflection;
using netDumbster.smtp;
using Xunit;

namespace Chatbot.Tests
{
    [Collection("Chatbot")]
    public class MailTests
    {
        [Fact]
        public void Mails_the_chat_log_to_the_server_of_the_settings_when_the_user_quits()
        {
            using var server = Configuration.Configure().WithAddress(IPAddress.Loopback).WithPort(2525).Build();
            string dir = Directory.CreateTempSubdirectory("chatbot").FullName;
            File.Copy("Phrases.db", Path.Combine(dir, "Phrases.db"));

            Run.Program("Chatbot", "zebra\nyes\nzebra\nyes\nstripes\nyes\nno\nflurb\nno\nbye\n", dir);

            var mail = Assert.Single(server.ReceivedEmail);
            string body = mail.MessageParts[0].BodyData.Replace("\r\n", "\n");
            string version = AssemblyName.GetAssemblyName(Path.Combine(Run.Output("Chatbot"), "Chatbot.dll")).Version.ToString();
            Assert.Equal("chatlog@mail.example", mail.FromAddress.Address);
            Assert.Equal("recipient@mail.example", Assert.Single(mail.ToAddresses).Address);
            Assert.Equal("Chat log", mail.Subject);
            Assert.Contains("USER:  FLURB \nNOT UNDERSTOOD -  FLURB \n", body);
            Assert.Contains("\n ADDED INFORMATION: \nZEBRA Response(s): STRIPES \n", body);
            Assert.Contains("\n NOT UNDERSTOOD: \n ZEBRA  FLURB \n", body);
            Assert.Contains("COMPUTER: IT WAS A PLEASURE TO MEET YOU. GOODBYE\n", body);
            Assert.EndsWith("\nBUILD: " + version, body.TrimEnd());
        }
    }
}
