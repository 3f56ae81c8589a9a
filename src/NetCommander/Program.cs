using System;


namespace NetCommander {
   internal class Program {

      static void Main(string[] args) {
         NetMacroConnetorClass connector = new NetMacroConnetorClass();
         if (args.Length > 0) connector.UserID = args[0];
         if (args.Length == 4 && args[1] == "add") Console.WriteLine(connector.AddCommand(args[2], args[3]));
         else if (args.Length == 2 && args[1] == "list") Console.WriteLine(connector.SelectAllComand());
         else if (args.Length == 2 && args[1] == "clear") Console.WriteLine(connector.ClearAllComands());
         else Console.WriteLine("usage:\n  NetCommander <user> add <cpu_id> <command>\n  NetCommander <user> list\n  NetCommander <user> clear");
      }
   }
}
