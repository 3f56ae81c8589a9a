using System;
using OscarXML;

namespace OscarXMLExample
{
   /// <summary>
   /// Imports the text script args[0], saves it as the XML file args[1], opens that file again
   /// and prints what it holds.
   /// </summary>
   class Program
   {
      static void Main(string[] args)
      {
         OscarXMLStruct imported = new OscarXMLStruct();
         imported.loadTXT(args[0]);
         imported.save(args[1]);
         OscarXMLStruct opened = new OscarXMLStruct();
         opened.load(args[1]);
         Console.WriteLine(opened.macros.DefaultMacro.Description);
         Console.WriteLine(opened.macros.DefaultMacro.Software);
         Console.Write(opened.macros.DefaultMacro.KeyDown.Syntax);
      }
   }
}
