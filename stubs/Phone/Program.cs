// The phone's start: runs the app on the Android stand-in and takes typed commands from standard input (see /tmp/readme/phone.md: the README's phone section).
using System;
using System.IO;

namespace Phone
{
    public static class Program
    {
        const string Help = "commands: tap N | type N TEXT | back | sleep | resume | net on|off | finger ok|fail|none | face live|fail | camera FILE | scan TEXT | sms TEXT | push key=value ... | open | pick FILE | drag N DX DY | wait SECONDS | (empty line: look again) | quit";

        public static int Main(string[] args)
        {
            var data = System.Environment.GetEnvironmentVariable("IXTENO_PHONE_DATA");
            for (int i = 0; i < args.Length - 1; i++)
                if (args[i] == "--data")
                    data = args[i + 1];
            data ??= Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), ".ixteno-phone");

            using var phone = new Handset(data);
            phone.Said += line => Console.WriteLine(">> " + line);
            Console.WriteLine("phone: the app's data is in " + phone.DataDirectory + "; server: " + (System.Environment.GetEnvironmentVariable("IXTENO_SERVER_URL") ?? "the app's own addresses"));
            Console.WriteLine(Help);
            phone.Start();
            Console.Write(phone.Screen());
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                if (line.Trim() == "help")
                {
                    Console.WriteLine(Help);
                    continue;
                }
                phone.Do(line);
                Console.Write(phone.Screen());
            }
            return 0;
        }
    }
}
