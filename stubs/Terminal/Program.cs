// Stand-in for the time-attendance terminal: starts it, and turns each typed line into what a
// person does at the terminal.
using System;
using System.Threading;
using VelteVia;

namespace StandIn
{
    static class Program
    {
        private const string Help =
            "punch ID [ENTRY] [READER]     punch in (entry and reader type in hex, default 0 and 1)\n" +
            "card [NUMBER]                 hold a card to the reader (none: take it away)\n" +
            "finger [NUMBER]               put finger NUMBER on the sensor (none: lift it)\n" +
            "enroll ID                     enroll the finger on the sensor for ID\n" +
            "read_card | get_card_id       server mode, with the card on the reader\n" +
            "verify_card ID                server mode, the card on the reader for ID\n" +
            "verify_password ID DIGITS     server mode, a password typed for ID\n" +
            "verify_minutiae | quick_verify_minutiae   server mode, the finger on the sensor\n" +
            "get_user_data ID              server mode, the user's data\n" +
            "help";

        static void Main(string[] args)
        {
            int Port = (args.Length > 0) ? int.Parse(args[0]) : 1000;
            string IP = (args.Length > 1) ? args[1] : "127.0.0.1";
            Terminal Terminal = new Terminal(Port, IP);
            Terminal.Start();
            Console.WriteLine("Terminal stand-in on " + IP + ":" + Port + ", answering to port " + (Port - 1) + ". Type help.");
            string Line;
            while ((Line = Console.ReadLine()) != null)
            {
                string[] Words = Line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (Words.Length == 0) continue;
                try
                {
                    Do(Terminal, Words);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message + " Type help.");
                }
            }
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Do(Terminal Terminal, string[] Words)
        {
            switch (Words[0])
            {
                case "help":
                    Console.WriteLine(Help);
                    break;
                case "punch":
                    Terminal.Punch(long.Parse(Words[1]), Convert.ToByte((Words.Length > 2) ? Words[2] : "0", 16), Convert.ToByte((Words.Length > 3) ? Words[3] : "1", 16));
                    break;
                case "card":
                    Terminal.HoldCard((Words.Length > 1) ? long.Parse(Words[1]) : (long?)null);
                    break;
                case "finger":
                    Terminal.PutFinger((Words.Length > 1) ? int.Parse(Words[1]) : (int?)null);
                    break;
                case "enroll":
                    Terminal.Enroll(long.Parse(Words[1]));
                    break;
                default:
                    CUDP.ServerModeCommand Command = (CUDP.ServerModeCommand)Enum.Parse(typeof(CUDP.ServerModeCommand), "_CMD_" + Words[0], true);
                    Terminal.ServerModeRequest(Command, (Words.Length > 1) ? long.Parse(Words[1]) : 0xFFFFFFFF, (Words.Length > 2) ? Words[2] : "");
                    break;
            }
        }
    }
}
