/*
 * Runs a short scripted Turkish console conversation inside Main. Each answer is read with
 * Console.ReadLine and compared by exact, case-sensitive string equality, and the matching branch
 * prints the next question or a closing message. Unmatched answers fall to the else branches, and
 * every path ends at the single key wait at the end of Main.
 */
using System;

namespace ChatBot
{
    class Program
    {
        public static void Main(string[] args)
        {
            
            Console.WriteLine("Başlamak için merhaba yazin \nA App By Deniz 'Nightowl' Yalcinkaya");
                // Console.ReadLine returns null once input ends, and null compares unequal here,
                // so the program goes straight to the final key wait; leading or trailing spaces
                // also fail the match.
                if(Console.ReadLine() == "merhaba")
                {
                    Console.WriteLine("Merhaba Caniniz mi sikildi?");
                    if(Console.ReadLine() == "evet")
                    {
                        Console.WriteLine("En iyisi tesbih çek");
                        Console.WriteLine("Peki İyi misin Kötü mü?");
                        // The mood answer is kept in a variable because it is tested three times
                        // below, while the other answers are compared once straight from ReadLine.
                        string mood = Console.ReadLine();
                        if(mood == "iyi")
                        {
                            Console.WriteLine("Bugün arkadaş edindin mi?");
                            if(Console.ReadLine() == "evet")
                            {
                                Console.WriteLine("Ne Mutlu Sana");
                                Console.WriteLine("Üzgünüm uygulama hala gelişim aşamasinda madem artik bir arkadaşin oldu yeni versiyon çikana kadar onunla takil Yada Sorulara başka cevaplar ver");
                                Console.Write("Çikmak için herhangi bir tuşa iki kere basin");
                            }else
                            {
                                Console.WriteLine("Peki bir arkadaşınla küstün mü?");
                                if(Console.ReadLine() == "evet")
                                {
                                    Console.WriteLine("Ben Çözüm Bulmak İçin Burdayim Madem Küstünüz Hadi Git Özür Dile Ne Bekliyorsun?");
                                    Console.Write("Çikmak için herhangi bir tuşa iki kere basin");
                                }else
                                {
                                    Console.WriteLine("Madem Kimseyle Küsmedin Ne Bekliyorsun? Varsa Bir Arkadaşinla Konuş Yoksa Git Edin Durma");
                                    Console.Write("Çikmak için herhangi bir tuşa iki kere basin");
                                }
                            }
                        }else if(mood != "canım sıkıldı")
                        {
                            // Reached for any mood besides the two handled ones, for example
                            // "kötü" or "İyi", since the comparison does not ignore case.
                            Console.WriteLine("Eğer olan olaylar yüzünden canin sikildiysa uygulamayi yeniden başlatip iyi misin sorusuna canım sıkıldı cevabini verebilirsiniz");
                            Console.Write("Çikmak için herhangi bir tuşa iki kere basin");
                        }
                        // The mood answer "canım sıkıldı" gets its own reply in place of the one above.
                        if(mood == "canım sıkıldı")
                        {
                            Console.WriteLine("Eğer olan olaylar yüzünden kendini kötü hissettiysen uygulamayı yeniden başlatip iyi misin sorusuna kötü cevabini verebilirsin");
                            Console.Write("Çikmak için herhangi bir tuşa iki kere basin");
                        }
                    }else
                    {
                        Console.WriteLine("Benim amacim can sikintisini gidermek sikilmadiysan bay bay");
                        Console.Write("Çikmak için herhangi bir tuşa basin");
                    }
                }
            
           // Passing true keeps the pressed key from being echoed; this is the only key read, so
           // one key press ends the program.
           Console.ReadKey(true);
        }
    }
}
