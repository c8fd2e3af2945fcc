using Xunit;

namespace Chatbot.Tests
{
    public class MerhabaTests
    {
        const string Opening = "Başlamak için merhaba yazin \nA App By Deniz 'Nightowl' Yalcinkaya\n";

        // The closing key wait throws under piped input after everything is printed, so only the output counts.
        [Theory]
        [InlineData("merhaba\nevet\niyi\nevet\n", "Bugün arkadaş edindin mi?\nNe Mutlu Sana\n")]
        [InlineData("merhaba\nevet\niyi\nhayır\nevet\n", "Peki bir arkadaşınla küstün mü?\nBen Çözüm Bulmak İçin Burdayim Madem Küstünüz Hadi Git Özür Dile")]
        [InlineData("merhaba\nevet\niyi\nhayır\nhayır\n", "Peki bir arkadaşınla küstün mü?\nMadem Kimseyle Küsmedin Ne Bekliyorsun? Varsa Bir Arkadaşinla Konuş")]
        [InlineData("merhaba\nevet\nkötü\ncanım sıkıldı\n", "Peki İyi misin Kötü mü?\nEğer olan olaylar yüzünden canin sikildiysa")]
        [InlineData("merhaba\nevet\ncanım sıkıldı\n", "Peki İyi misin Kötü mü?\nEğer olan olaylar yüzünden kendini kötü hissettiysen")]
        [InlineData("merhaba\nhayır\n", "Merhaba Caniniz mi sikildi?\nBenim amacim can sikintisini gidermek sikilmadiysan bay bay\nÇikmak için herhangi bir tuşa basin")]
        public void Answers_each_branch_of_the_dialogue(string input, string expected)
        {
            string output = Run.Program("Merhaba", input).Out;

            Assert.StartsWith(Opening, output);
            Assert.Contains(expected, output);
            // The dialogue ends at its one closing prompt: no line after it is read as an answer.
            Assert.Single(output.Split('\n'), line => line.StartsWith("Çikmak"));
        }

        [Fact]
        public void Any_other_first_line_gets_only_the_opening()
        {
            Assert.Equal(Opening, Run.Program("Merhaba", "selam\n").Out);
        }
    }
}
