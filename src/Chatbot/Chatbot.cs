using System;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Net;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite; //the library that allows for normal sqlite functions
using System.Speech.Synthesis;
using System.Reflection;

namespace Chatbot
{
    class Chatbot
    {
        private static List<string> responseLog = new List<string>();//object to hold previous responses
        private static MailMessage mail = new MailMessage("chatlog@mail.example", "recipient@mail.example");//our email and email to recieve
        private static string message = "";//log of chat
        private static string updates = "\n ADDED INFORMATION: \n";//log of changes to kb
        private static string notUnderstood = "\n NOT UNDERSTOOD: \n";//log of what was not undertood

        ///<summary>
        ///Gets user's input after prompt. Cleans out any comparison characters
        ///</summary>
        ///
        ///<returns>A the keyword or phrase the user used</returns>
        private static string getInput()
        {
            Console.Write(">>");
            string input = Console.ReadLine();

            input = clean(input);
            input = input.ToUpper();//so inputs match database

            // Padding with one space on each side lets keywords be matched as whole words, since
            // stored keywords are also wrapped in spaces before the IndexOf search. Empty input
            // stays empty so respond() can map it to ||NULL||.
            if (input.Length != 0)
                input = " " + input + " ";

            // The quit words are compared on the padded form, so "bye!" cleans to " BYE " and
            // still quits. "-q" is the sentinel both respond() and the Main loop test for.
            if (input.ToLower() == " quit " || input.ToLower() == " bye " || input.ToLower() == " goodbye " || input.ToLower() == " exit " || input.ToLower() == " good bye ")
                return "-q";
            else
                return input;
        }//end of getInput

        ///<summary>
        ///Finds a response for the input, or goes into learn mode if nothing matches
        ///</summary>
        ///
        ///<returns>Response for the given input </returns>
        private static string respond(string input, string previousInput)
        {
            List<string> PossibleResponses = new List<string>();
            string response = "";
            // The order is fixed: empty becomes ||NULL|| first, then a repeat becomes ||REP||,
            // then quit. A repeated quit never reaches the quit test, because "-q" was already
            // returned and stored as prevInput.
            if (input.Length == 0)//if didn't say anything
                input = "||NULL||";

            if (input == previousInput)//repeated what was just said
                input = "||REP||";

            if (input == "-q")//if user wants to quit then return proper message
                return "IT WAS A PLEASURE TO MEET YOU. GOODBYE";

            // Special tokens such as ||NULL|| go through the same lookup, so the database must
            // hold rows with those exact keywords for them to get a reply.
            PossibleResponses = findResponsesList(input);//get all responses to given input

            // This branch runs only when neither a keyword nor a transposition matched. Note that
            // the ||NULL|| or ||REP|| token, not the raw text, is what gets logged here.
            if (PossibleResponses.Count == 0) //no match in the kb
            {
                notUnderstood += input;
                message += "NOT UNDERSTOOD - " + input + "\n";
                response = learnNewKeyword(input);//goes into learn mode

            }
            else
            {
                bool keepLooping = true;//to make sure all responses in the kb are used if a desired one is not in the chat log

                //getting rid of NULLS
                while (PossibleResponses.Contains(""))
                    PossibleResponses.Remove("");

                if (PossibleResponses.Count < 1)//in the incredibly low chance that all responses are null. will not resolve itself.
                {
                    keepLooping = false;
                    response = "WAAAAAA?";
                }


                // Each shuffle reorders the list and takes its head. Replies already in
                // responseLog are dropped until a fresh one turns up or only one remains. Example:
                // with 3 replies of which 2 were used, at most 2 removals leave the unused one, or
                // the last survivor is reused.
                while (keepLooping)
                {
                    response = shuffle(ref PossibleResponses);//prepositioning it to be not found in responseLog

                    // The Count>1 guard keeps at least one candidate, so shuffle is never called
                    // on an empty list, which First() would throw on.
                    if (responseLog.Contains(response) && PossibleResponses.Count>1)
                        PossibleResponses.Remove(response);
                    else
                        keepLooping = false;


                }//end of current keyword loop
            }


            // Every reply is logged, including learn-mode results and "WAAAAAA?", so those also
            // count as already used.
            responseLog.Add(response);
            return response;
        }//end of respond

        private static string learnNewKeyword(string input)
        {
            // A reply is drawn from the ||!UNDERSTAND|| row up front. It is only returned when the
            // user declines to teach, prefixed with the refusal text.
            List<string> PossibleResponses = findResponsesList("||!UNDERSTAND||");//look up responses for not in db
            string response = shuffle(ref PossibleResponses);

            using SpeechSynthesizer speaking = new SpeechSynthesizer();
            speechTree database = new speechTree();

            string keyword = "";
            string[] yesList = new string[] { "yes", "y", "ya", "sure", "ok" };
            string[] noList = new string[] { "no", "n", "nah", "na", "naw", "nope", "never" };

            bool keywordDone = true;
            bool addingResponses = false;
            string newResponse;
            //asking if they want to teach

            Console.WriteLine("COMPUTER: I AM AFRAID I'M NOT SURE WHAT YOU ARE SAYING. WOULD YOU LIKE TO TEACH ME?");
            message += "COMPUTER: I AM AFRAID I'M NOT SURE WHAT YOU ARE SAYING. WOULD YOU LIKE TO TEACH ME?\n";
            speaking.Speak("I AM AFRAID I'M NOT SURE WHAT YOU ARE SAYING. WOULD YOU LIKE TO TEACH ME?");
            Console.Write(">>");
            string answer = Console.ReadLine();
            message += "USER: " + answer + "\n";
            //if they do
            if (yesList.Contains(answer.ToLower()))
                keywordDone = false;
            else
                response = "YOU MUST NOT WANT TO TEACH ME ANYTHING! THEN " + response;


            while (!keywordDone)
            {
                // This preset reply is what gets returned if the keyword insert fails, because
                // addingResponses stays false and the response loop is skipped.
                response = "SOMETHING FAILED. ABORTING";

                Console.WriteLine("COMPUTER: PLEASE TELL ME THE KEY IDEA THAT YOU WANT TO TEACH ME.");
                message += "COMPUTER: PLEASE TELL ME THE KEY IDEA THAT YOU WANT TO TEACH ME.\n";
                speaking.Speak("PLEASE TELL ME THE KEY IDEA THAT YOU WANT TO TEACH ME.");
                Console.Write(">>");
                keyword = Console.ReadLine();
                // Keywords are upper-cased to match the upper-cased, padded input. They are stored
                // without surrounding spaces or pipes.
                keyword = keyword.ToUpper();

                Console.WriteLine("COMPUTER: SO YOU WANT TO TEACH ME ABOUT THE IDEA WITH THE KEYWORD " + keyword + "?");
                message += "COMPUTER: SO YOU WANT TO TEACH ME ABOUT THE IDEA WITH THE KEYWORD " + keyword + "?\n";
                speaking.Speak("SO YOU WANT TO TEACH ME ABOUT THE IDEA WITH THE KEYWORD " + keyword + "?");
                Console.Write(">>");
                answer = Console.ReadLine();
                message += "USER: " + answer + "\n";

                if (yesList.Contains(answer.ToLower()))
                {
                    // Leaving the loop does not depend on success. A failed insert still ends the
                    // keyword step, with addingResponses false.
                    addingResponses = database.addQuestion(keyword);
                    if (addingResponses)
                    {
                        updates += (keyword + " Response(s): ");
                    }
                    else
                        Console.WriteLine("SOMETHING FAILED. UNABLE TO ENTER KEYWORD. IF YOU ARE USING ', TRY NOT TO AS THAT MESSES WITH SQL QUERIES. ABORTING");

                    // The "no" and unclear branches leave keywordDone false, so the user is asked
                    // for the keyword again from the top.
                    keywordDone = true;

                }
                else if (noList.Contains(answer.ToLower()))
                {
                    Console.WriteLine("COMPUTER: PLEASE TELL ME THE RIGHT KEYWORD THEN.");
                    message += "COMPUTER: PLEASE TELL ME THE RIGHT KEYWORD THEN.\n";
                    speaking.Speak("PLEASE TELL ME THE RIGHT KEYWORD THEN.");


                }
                else
                {
                    Console.WriteLine("COMPUTER: I DONT THINK I GET THAT. YOU NEED TO REPLY WITH YES OR NO.");
                    message += "COMPUTER: I DONT THINK I GET THAT. YOU NEED TO REPLY WITH YES OR NO.\n";
                    speaking.Speak("I DONT THINK I GET THAT. YOU NEED TO REPLY WITH YES OR NO.");

                }

            }//end of getting the keyword

            // Runs only after the keyword row was inserted. It ends only when the user gives
            // something other than yes to "another way"; a "no" to the confirmation prompt re-asks
            // for the response.
            while (addingResponses)//adding responses
            {
                Console.WriteLine("COMPUTER: TELL ME MORE ABOUT THIS KEYWORD. HOW WOULD I RESPOND TO IT?");
                message += "COMPUTER: TELL ME MORE ABOUT THIS KEYWORD. HOW WOULD I RESPOND TO IT?\n";
                speaking.Speak("TELL ME MORE ABOUT THIS KEYWORD. HOW WOULD I RESPOND TO IT?");
                Console.Write(">>");
                newResponse = Console.ReadLine();
                newResponse = newResponse.ToUpper();

                Console.WriteLine("COMPUTER: SO I WOULD SAY SOMETHING LIKE  \"" + newResponse + "\"?");
                message += "COMPUTER: SO I WOULD SAY SOMETHING LIKE  \"" + newResponse + "\"?\n";
                speaking.Speak("SO I WOULD SAY SOMETHING LIKE  \"" + newResponse + "\"?");
                Console.Write(">>");
                answer = Console.ReadLine();
                message += "USER: " + answer + "\n";

                //if they do
                if (yesList.Contains(answer.ToLower()))
                {
                    bool suc = false;
                    // At most four replies fit per keyword. Any further one makes addResponse
                    // return false, which is logged as FAILED while the loop goes on.
                    suc = database.addResponse(keyword, newResponse);

                    if (suc)
                    {
                        updates += newResponse + " ";
                        Console.WriteLine("COMPUTER: SO YOU WANT TO TEACH ME ABOUT \"" + keyword + "\" AND I SHOULD RESPOND TO IT \"" + newResponse + "\". I HAVE LEARNED SUCCESSFULLY");
                        message += "COMPUTER: SO YOU WANT TO TEACH ME ABOUT \"" + keyword + "\" AND I SHOULD RESPOND TO IT \"" + newResponse + "\". I HAVE LEARNED SUCCESSFULLY\n";
                        speaking.Speak("SO YOU WANT TO TEACH ME ABOUT \"" + keyword + "\" AND I SHOULD RESPOND TO IT \"" + newResponse + "\". I HAVE LEARNED SUCCESSFULLY");
                    }
                    else
                    {
                        Console.WriteLine("SOMETHING FAILED. RESPONSE WAS NOT ADDED. IF YOU ARE USING ', TRY NOT TO AS THAT MESSES WITH SQL QUERIES. ABORTING");
                        updates += "FAILED: " + newResponse + " ";
                    }

                    Console.WriteLine("COMPUTER: WOULD YOU LIKE TO TEACH ME ANOTHER WAY OF RESPONDING?");
                    message += "COMPUTER: WOULD YOU LIKE TO TEACH ME ANOTHER WAY OF RESPONDING?\n";
                    speaking.Speak("WOULD YOU LIKE TO TEACH ME ANOTHER WAY OF RESPONDING?");
                    Console.Write(">>");
                    answer = Console.ReadLine();
                    message += "USER: " + answer + "\n";

                    // A blank or unrecognised answer here counts as "no more" and ends teaching.
                    // This differs from the confirmation prompt, which insists on yes or no.
                    if (yesList.Contains(answer.ToLower()))
                    {
                        continue;
                    }
                    else
                    {
                        addingResponses = false;
                        updates += "\n";
                        response = "THANK YOU FOR TEACHING ME. I HAVE BEEN LEARNED.";
                        speaking.Speak("THANK YOU FOR TEACHING ME. I HAVE BEEN LEARNED.");
                    }

                }
                else if (noList.Contains(answer.ToLower()))
                {
                    Console.WriteLine("COMPUTER: PLEASE REENTER THE RESPONSE IN THAT CASE.");
                    message += "COMPUTER: PLEASE REENTER THE RESPONSE IN THAT CASE.\n";
                    speaking.Speak("PLEASE REENTER THE RESPONSE IN THAT CASE.");

                }
                else
                {
                    Console.WriteLine("COMPUTER: I DONT THINK I GET THAT. YOU NEED TO REPLY WITH YES OR NO.");
                    message += "COMPUTER: I DONT THINK I GET THAT. YOU NEED TO REPLY WITH YES OR NO.\n";
                    speaking.Speak("I DONT THINK I GET THAT. YOU NEED TO REPLY WITH YES OR NO.");


                }

            }

            return response;
        }//end of learnNewKeyword



        ///<summary>
        ///cleans free char and numbers.
        ///</summary>
        ///
        ///<param name="input">Entire string to be checked on.</param>
        ///<returns>A cleaned string of spaces and letters </returns>
        private static string clean(string input)
        {
            string cleaned = "";

            // The apostrophe is stripped too, so "what's" becomes "WHATS". Keywords must be stored
            // without these characters or they can never match.
            char[] Excludeme = { '?', '!', '.', ';', ',', '\'' };
            // read stays false until the first non-space character, so leading spaces are dropped.
            // A single trailing space can survive, since only double spaces are suppressed.
            // Example: "  hi , there " becomes "hi there ".
            bool read = false;

            char last = '0';

            for (int i = 0; i < input.Length; i++)
            {
                bool found = false;
                foreach (var item in Excludeme)
                {
                    if (item == input.ElementAt(i))
                        found = true;
                }

                //removes double spaces and exlude chars. This makes sure that not any ponctructation shows up and no two space chars are next to each other

                if (input.ElementAt(i) != ' ')
                    read = true;
                // last tracks only kept characters, so a space after a dropped punctuation mark
                // still collapses against an earlier kept space.
                if (!((input.ElementAt(i) == ' ' && last == ' ') || found) && read)
                {
                    cleaned += input.ElementAt(i);
                    last = input.ElementAt(i);
                }
            }


            return cleaned;
        }//end of clean

        /// <summary>
        /// Shuffles the givenlist.
        /// </summary>
        /// <param name="inputList">A list i.e. responses to be shuffled</param>
        /// <returns>the first entry of the shuffled list</returns>
        private static string shuffle(ref List<string> inputList)
        {
            List<string> finalList = new List<string>();
            // A new Random is seeded from the clock on each call, so calls made close together may
            // produce the same order.
            Random r = new Random();

            int n = 0;

            while (inputList.Count > 0)
            {
                n = r.Next(0, inputList.Count);
                finalList.Add(inputList[n]);
                inputList.RemoveAt(n);
            }//end of shuffle while

            inputList = finalList;//helps if there are repeats like hello and hi
            return finalList.First();
        }//end of shuffle method

        /// <summary>
        /// finds all responses to the input using keywords that were in inputList.
        /// </summary>
        /// <param name="input">Input given by user</param>
        /// <returns>returns the list of reponses that were found with the keywords. Empty if no match was found</returns>
        private static List<string> findResponsesList(string input)
        {
            List<string> PossibleResponses = new List<string>();
            string keyword = "";


            speechTree database = new speechTree();
            string[] KeywordList = database.getKeywords();

            List<string> MatchedKeywords = new List<string>();



            //finds the longest keyword. Keywords of the same length are all kept.
            foreach (string s in KeywordList)
            {
                string temp = s;

                // first and last are taken before the pipes are stripped. They record whether the
                // stored keyword is pipe-anchored, which wrong_location then uses.
                char first = temp.First();
                char last = temp.Last();

                while (temp.IndexOf("|") != -1)//strips all | characters
                    temp = temp.Remove(temp.IndexOf("|"), 1);


                // The special tokens are matched unpadded. Because respond() replaces the whole
                // input with e.g. "||NULL||", IndexOf("NULL") finds it inside that token.
                if (temp != "NULL" && temp != "!UNDERSTAND" && temp != "REP")
                    temp = " " + temp + " ";

                int pos = input.IndexOf(temp);
                if (pos != -1)
                {
                    //compares if the continues/end char is a space. if desired keyword has a ||, then it cannot be ' ' continued or ended. also checks if at end.
                    if (!wrong_location(input, temp, first, last, pos))
                    {
                        // Keeping only the longest match makes the more specific phrase win.
                        // Example: " HOW ARE YOU " (13 chars) beats " HOW " (5).
                        if (temp.Length > keyword.Length)//longer keyword was found.
                        {
                            keyword = temp;
                            MatchedKeywords.Clear();
                            MatchedKeywords.Add(s);
                        }
                        else if (temp.Length == keyword.Length)//if its the same length, then maybe its the psoition we should use.
                        {
                            MatchedKeywords.Add(s);
                        }


                    }

                }
            }//end of keywordList For Each

            //takes a random keyword from possibilites in the case of duplicate keywords,
            //finds the coresponging responses and adds them to the list of responses.
            if (MatchedKeywords.Count > 0)
            {
                string responseKeyword = shuffle(ref MatchedKeywords);

                // getResponses can return null on a database failure, and responses.Count() would
                // then throw.
                string[] responses = database.getResponses(responseKeyword);


                for (int i = 0; i < responses.Count(); i++)
                {
                    //checks for possible reflection keywords using the * symbol. Currently can only support *, spaces match |
                    if (responses[i].Contains("*"))
                    {
                        // keyword here is the padded matched text, so the reflection is everything
                        // after its first occurrence. Example: input " I FEEL SAD " with keyword "
                        // I FEEL " gives "SAD ", which is put in place of "*".
                        int place = input.IndexOf(keyword);
                        if (place >= 0)//we dont want to mess with it if its -1. its a big mess if it is -1.
                        {
                            string reflection = input;

                            reflection = reflection.Substring(place, reflection.Length - place);
                            // Replace removes every later occurrence of the keyword too, not just
                            // the leading one.
                            reflection = reflection.Replace(keyword, "");

                            responses[i] = responses[i].Replace("*", reflection);

                            // The reply with text filled in goes through word swapping, so
                            // pronouns taken from the user can be flipped before the reply is
                            // shown.
                            string transformed = transposition(responses[i], database);
                            if (transformed != null)
                                responses[i] = transformed;
                        }
                    }//end of * checking if
                }//end of responses for

                PossibleResponses = responses.ToList();//puts all responses in a list.
            }//end fo the MatchedKeywords.Count>0 



            // A transposed copy of the raw input is added as one more candidate even when keywords
            // matched, so it competes with the stored replies.
            string transposed = transposition(input, database);//picks up on certain questions with some replacing of text.

            if (transposed != null)
                PossibleResponses.Add(transposed);

            return PossibleResponses;
        }

        /// <summary>
        /// transposes text from user with trading mispelled text for something computer understands. uses LL(1)
        /// </summary>
        /// <param name="input">The user input</param>
        /// <param name="database">the database itself</param>
        /// <returns>a modified user input, or null if there were no transpositions </returns>      
        private static string transposition(string input, speechTree database)
        {
            bool transposed = false;
            //checks if any of the words from the first list are wwithinn the the current string input.
            //yep, its LL(1). Will pick up on a single token.
            string[] transposeWords = database.getTransposeList(1);
            foreach (string word in transposeWords)
            {
                // The first pass matches whole words only, through the space padding. Note the
                // replacement has no spaces, so neighbouring words join unless the stored value
                // carries its own spaces.
                if (input.Contains(" " + word + " "))
                {
                    input = input.Replace(" " + word + " ", database.getOtherWord(1, word));
                    transposed = true;
                }

            }


            // The second pass runs only if the first changed nothing, so a word swapped in pass 1
            // cannot be swapped back in pass 2. Pass 2 matches raw substrings, so it can also hit
            // inside words.
            if (!transposed)//prevents it from transposing bad things like you to me, then me to you. causing an inputted *.
            {
                transposeWords = database.getTransposeList(2);
                foreach (string word in transposeWords)
                {
                    if (input.Contains(word))
                    {
                        input = input.Replace(word, database.getOtherWord(2, word));
                        transposed = true;
                    }

                }

            }



            if (!transposed)
                return null;
            else
                return input;

        }//end of transposition method

        ///<summary>
        ///Checks to see if the keyword being checked is going to be ok at its certain position.
        ///Accounts for | at start, end and not or only at beginging and end of keywords
        ///</summary>
        ///
        ///<param name="input">user said this. uses for comparison on wether or not its valid</param>
        ///<param name="keyword">the key that is tested for</param>
        ///<param name="firstChar">first char of keyword</param>
        ///<param name="lastChar">last char of keyword</param>
        ///<param name="position">the position where the keyword was found in the input</param>
        ///
        ///<returns>weither or not it chose a wrong position</returns>
        private static bool wrong_location(string input, string keyword, char firstChar, char lastChar, int position)
        {

            bool wrongPosition = false;
            // position now points just past the match. It equals input.Length only when the
            // keyword ends the input.
            position = position + keyword.Length; //position right after the keyword

            if (!(keyword == "NULL" || keyword == "!UNDERSTAND" || keyword == "REP"))
            {
                bool fits = false;
                // A keyword with pipes at both ends is accepted only when it is the whole input. A
                // keyword piped only at the start must end the input; one piped only at the end
                // must not.
                if (!(firstChar == '|' && lastChar == '|') || input == keyword)
                {
                    if (firstChar == '|' || lastChar != '|' || position == input.Length)
                        fits = !(firstChar == '|' && lastChar != '|') || position != input.Length;
                }

                if (!fits)
                    wrongPosition = true;
            }//endof if key     




            return wrongPosition;
        }//end of wrong_position method

        public static void Main()
        {
            //Computer makes initial greeting

            SpeechSynthesizer speaking = new SpeechSynthesizer();

            Console.Title = "Chatbot - CMPT 317";


            string[] candidates = { "HELLO. NICE TO MEET YOU.", "HOWDY! THANKS FOR COMING TO CHAT WITH ME!", "HELLO! HOW ARE YOU TODAY?", "HOW'S IT GOING?", "HEY! SO, HOW ABOUT THIS WEATHER?" };

            List<string> greetings = candidates.ToList();
            string greet = shuffle(ref greetings);



            Console.WriteLine("COMPUTER: " + greet);
            message += "COMPUTER: " + greet + "\n";
            speaking.Speak(greet);




            string input = "";
            string prevInput = "";
            string prevOutput = "";
            while (input != "-q")
            {


                input = getInput();
                message += "USER: " + input + "\n";

                if (prevOutput.Contains("?"))//asks the AI if the last thing it said was a question before it learned
                {
                    speechTree database = new speechTree();
                    // clean() strips "?" and other punctuation but leaves the text in upper case,
                    // so the stored keyword has no pipes or padding; findResponsesList later pads
                    // it with spaces when matching.
                    prevOutput = clean(prevOutput);

                    // addResponse only runs when the keyword insert succeeded, so an insert that
                    // fails, for example on a duplicate row, adds nothing even though the question
                    // was asked again.
                    if (database.addQuestion(prevOutput))
                    {
                        if (database.addResponse(prevOutput, input))
                            message += "********THE ABOVE WAS ADDED TO THE KB**************\n";
                    }
                }//end of memory learning





                // prevInput is passed before it is updated, which is what lets respond() spot a
                // line repeated back to back and map it to ||REP||.
                prevOutput = respond(input, prevInput);
                prevInput = input;

                Console.WriteLine("COMPUTER: " + prevOutput);
                message += "COMPUTER: " + prevOutput + "\n";


                speaking.Speak(prevOutput);

            }//end of while


            //all things involve emailing
            message += updates + notUnderstood;
            // The build number comes from the assembly version, so the mailed log identifies which
            // binary produced it.
            message += "\nSENT ON: " + DateTime.Now.ToString() + "\nBUILD: "+ Assembly.GetExecutingAssembly().GetName().Version.ToString();
            mail.Subject = "Chat log";
            mail.Body = message;

            SmtpClient smtpClient = new SmtpClient(Properties.Settings.Default.SmtpHost, Properties.Settings.Default.SmtpPort);
            //sender address, password
            smtpClient.Credentials = new NetworkCredential("chatlog@mail.example", "YOUR_SMTP_PASSWORD");

            try
            {

                Console.Clear();
                Console.WriteLine("One Moment");//possible long operation
                // Send blocks until the SMTP exchange finishes. Only SmtpException is caught, so
                // other failures end the program before the final prompt.
                smtpClient.Send(mail);
                Console.WriteLine("You can now press enter to exit.");

            }
            catch (SmtpException)
            {
                //Suppress Exception Catching as we really wont care about it
                Console.WriteLine("You can now press enter to exit. f");

            }

            Console.ReadLine();


        }//end of Main
    }//end of Chatbot

    public class speechTree
    {
        /// <summary>
        /// Each speechTree opens and closes this connection around every call. The file path is
        /// relative to the working directory.
        /// </summary>
        SQLiteConnection myConn = new SQLiteConnection("Data Source=Phrases.db;Pooling=True");
        public speechTree()
        {
            try
            {
                // The constructor opens and closes the connection as a probe, so a missing or
                // locked database fails here instead of at the first query.
                myConn.Open();
                myConn.Close();
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Adds a question or phrase to the speechtree
        /// </summary>
        /// <param name="q">The question or phrase you want to add.</param>
        /// <returns>returns true if the query ran succesfully, false if it didnt</returns>
        public bool addQuestion(string q)
        {
            try
            {
                myConn.Open();
                // The keyword is passed as a parameter, so quotes are stored as text. A failure,
                // such as a constraint violation, shows up only as false.
                SQLiteCommand cmd = new SQLiteCommand("INSERT INTO keywords (keyword) VALUES(@keyword)", myConn);
                cmd.Parameters.AddWithValue("@keyword", q);
                cmd.ExecuteNonQuery();
                myConn.Close();
            }
            catch
            {
                myConn.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds a response to the selected keyword to the database.
        /// </summary>
        /// <param name="q">The keyword you want to change</param>
        /// <param name="r">the response you want to add to the it. goes into the first empty response slot.</param>
        /// <returns>weither or not the response was entered sucessfully or not.</returns>
        public bool addResponse(string q, string r)
        {

            bool _return = false;
            try
            {
                //make sure the question is there
                if (this.findQuestion(q) != null)
                {
                    myConn.Open();

                    SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM keywords WHERE keyword=@keyword", myConn);
                    cmd.Parameters.AddWithValue("@keyword", q);
                    SQLiteDataReader read = cmd.ExecuteReader();
                    read.Read();
                    _return = true;//database checks out so return true for a sucsessful add
                    //equivalent to multiple select * calls and checking if each one is null.
                    if (read["response1"] == DBNull.Value)
                    {
                        cmd = new SQLiteCommand("UPDATE keywords SET response1=@response WHERE keyword=@keyword", myConn);
                        cmd.Parameters.AddWithValue("@response", r);
                        cmd.Parameters.AddWithValue("@keyword", q);
                        cmd.ExecuteNonQuery();
                    }
                    else if (read["response2"] == DBNull.Value)
                    {
                        cmd = new SQLiteCommand("UPDATE keywords SET response2=@response WHERE keyword=@keyword", myConn);
                        cmd.Parameters.AddWithValue("@response", r);
                        cmd.Parameters.AddWithValue("@keyword", q);
                        cmd.ExecuteNonQuery();
                    }
                    else if (read["response3"] == DBNull.Value)
                    {
                        cmd = new SQLiteCommand("UPDATE keywords SET response3=@response WHERE keyword=@keyword", myConn);
                        cmd.Parameters.AddWithValue("@response", r);
                        cmd.Parameters.AddWithValue("@keyword", q);
                        cmd.ExecuteNonQuery();
                    }
                    else if (read["response4"] == DBNull.Value)
                    {
                        cmd = new SQLiteCommand("UPDATE keywords SET response4=@response WHERE keyword=@keyword", myConn);
                        cmd.Parameters.AddWithValue("@response", r);
                        cmd.Parameters.AddWithValue("@keyword", q);
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // The slots are filled in order 1 to 4, so a row's replies are always
                        // packed from response1 on.
                        _return = false;//all four responses are already taken
                    }

                    myConn.Close();
                }//end of the select
            }//end of the try
            catch
            {
                myConn.Close();
                _return = false;
            }

            return _return;
        }//end of editing a keyword

        /// <summary>
        /// gets responses from the selecting a specified keyword in the database.
        /// </summary>
        /// <param name="q">The keyword you want to get the responses from</param>
        /// <returns>returns an array that has all entries that are not null. can be shuffled and pick one that in chat log</returns>
        public string[] getResponses(string q)
        {
            try
            {
                if (this.findQuestion(q) != null)
                {
                    // Always four entries are returned. Filled replies come first and blanks
                    // follow; respond() strips the blanks.
                    string[] resp = { "", "", "", "" };//unused slots stay empty

                    myConn.Open();

                    int count = 0;

                    SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM keywords WHERE keyword=@keyword", myConn);
                    cmd.Parameters.AddWithValue("@keyword", q);
                    SQLiteDataReader read = cmd.ExecuteReader();
                    read.Read();
                    if (read["response1"] != DBNull.Value)
                    {
                        resp[count] = (string)read["response1"];
                        count++;
                    }

                    if (read["response2"] != DBNull.Value)
                    {
                        resp[count] = (string)read["response2"];
                        count++;

                    }

                    if (read["response3"] != DBNull.Value)
                    {
                        resp[count] = (string)read["response3"];
                        count++;

                    }

                    if (read["response4"] != DBNull.Value)
                    {
                        resp[count] = (string)read["response4"];
                        count++;

                    }


                    myConn.Close();

                    return resp;
                }//end of the select
            }//end of the try
            catch
            {
                return null;//database fail
            }

            // Reached when the keyword row does not exist. Callers get null, not an empty array.
            return null;
        }//end of getResponses

        /// <summary>
        /// Finds the question entered in the database.
        /// </summary>
        /// <param name="q">The keyword you want to find in the database.</param>
        /// <returns>returns the keyword if it is found, or a null string if not.</returns>
        public string findQuestion(string q)
        {


            try
            {
                myConn.Open();

                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM keywords WHERE keyword=@keyword", myConn);
                cmd.Parameters.AddWithValue("@keyword", q);
                SQLiteDataReader read = cmd.ExecuteReader();//runs the select
                // Only the first matching row is read. Duplicate keyword rows return the first.
                read.Read();

                if (read.HasRows)
                {
                    string keyword = (string)read["keyword"];//should hold the select statement
                    myConn.Close();
                    return keyword;
                }

                myConn.Close();
            }
            catch
            {
                throw;
            }

            return null;


        }//end of find question

        /// <summary>
        /// Gets all keywords.
        /// </summary>
        /// <returns>returns all the keywords in an array</returns>
        public string[] getKeywords()
        {
            List<string> entries = new List<string>();
            try
            {
                myConn.Open();

                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM keywords", myConn);
                SQLiteDataReader read = cmd.ExecuteReader();

                while (read.Read())
                {
                    string keyword = (string)read["keyword"];
                    entries.Add(keyword);
                }

                myConn.Close();
            }
            catch
            {
                throw;
            }

            return entries.ToArray();
        }//end of getKeywords

        /// <summary>
        /// Gets all the words.
        /// </summary>
        /// <param name="i">the specified column</param>
        /// <returns>returns the specified column in the table as an array</returns>
        public string[] getTransposeList(int i)
        {
            List<string> entries = new List<string>();
            try
            {
                myConn.Open();

                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM transpositions", myConn);
                SQLiteDataReader read = cmd.ExecuteReader();

                while (read.Read())
                {
                    // The column is built from i, so i must be 1 or 2. Any other value throws when
                    // the column is read, and the rethrow passes that to the caller.
                    string word = (string)read["word" + i];
                    entries.Add(word);
                }

                myConn.Close();
            }
            catch
            {
                throw;
            }

            return entries.ToArray();
        }//end of getTransposeList

        /// <summary>
        /// Gets the other word from a specified opothe word.
        /// </summary>
        /// <param name="i">Column containing selected word.</param>
        /// <param name="q">Specified word</param>
        /// <returns>returns the specified row in the table's column</returns>
        public string getOtherWord(int i, string q)
        {
            try
            {
                myConn.Open();

                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM transpositions WHERE word" + i + "=@word", myConn);
                cmd.Parameters.AddWithValue("@word", q);
                SQLiteDataReader read = cmd.ExecuteReader();//runs the select
                read.Read();

                // The column is flipped so the lookup returns the paired word: a match in word1
                // returns word2 and the reverse. Other values of i return null but leave the
                // connection open.
                if (i == 1)
                    i = 2;
                else if (i == 2)
                    i = 1;
                else
                    return null;


                if (read.HasRows)
                {
                    string pair = (string)read["word" + i];//should hold the select statement
                    myConn.Close();
                    return pair;
                }

                myConn.Close();
            }
            catch
            {
                throw;
            }

            return null;


        }//end of getOtherWord

    }//end of speechTree
}//end of project s
