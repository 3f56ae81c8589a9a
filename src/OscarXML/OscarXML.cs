using System.IO;
using System.Xml.Serialization;

namespace OscarXML
{
   public class OscarXMLStruct
   {
      public Root macros = new Root();

      /// <summary>
      /// The reader is disposed on return, so the file is not left open.
      /// </summary>
      public void loadTXT(string fileName)
      {
         using StreamReader reader = System.IO.File.OpenText(fileName);

         // The first line is read and discarded, so it never reaches the script.
         string tmp= reader.ReadLine();
         while (true)
         {
            tmp = reader.ReadLine();
            if (tmp == null) break;
            // Each remaining line is appended with CRLF, adding to any syntax already present
            // rather than replacing it.
            macros.DefaultMacro.KeyDown.Syntax += tmp +"\r\n";

         }
         macros.DefaultMacro.Description = "by MacroAuthor";
         macros.DefaultMacro.Software = "Macros Effects";
      }
      /// <summary>
      /// Any read or parse failure is swallowed and the current macros are kept unchanged.
      /// </summary>
      public void load(string fileName)
      {
         try
         {
            using (Stream reader = new FileStream(fileName, FileMode.Open))
            {
               XmlSerializer serializer = new XmlSerializer(typeof(Root));

               // Call the Deserialize method and cast to the object type.
               macros = (Root)serializer.Deserialize(reader);

               reader.Close();

            }
         }
         catch { }
      }
      /// <summary>
      /// Writes a temporary file beside fileName and then moves it over fileName, so a failure
      /// leaves an existing file as it was; the failure is passed on to the caller.
      /// </summary>
      public void save(string fileName)
      {
         try
         {
            using (Stream writer = new FileStream(fileName + ".tmp", FileMode.Create))
            {
               XmlSerializer serializer = new XmlSerializer(typeof(Root));
               serializer.Serialize(writer, macros);
               //close the Stream.
               writer.Close();
            }
            File.Move(fileName + ".tmp", fileName, true);
         }
         catch
         {
            File.Delete(fileName + ".tmp");
            throw;
         }
      }
   }


   /// <summary>
   /// XmlSerializer needs public parameterless constructors and public fields on every serialized
   /// type.
   /// </summary>
   public class Root {          
      
      public clDefaultMacro DefaultMacro = new clDefaultMacro();

      public Root() {
      }
   }

   public class clDefaultMacro {

      public string Major = "non";
      public string Description = "by MacroAuthor";
      public string Comment = "Макрос создан в программе Macros Effects (macros-effects.example)";
      public string Software = "Macros Effects";
      public string remotePassword = "";
      public int scanerKeys=1;
      public int startKeys=(int)System.ConsoleKey.F8;
      public int repeatKeys=(int)System.ConsoleKey.F9;
      public bool remoteMouseSpeed=false;
      public uint mouseSpeed=10;      
      public clGUIOption GUIOption = new clGUIOption();
      public clKeyUp KeyUp = new clKeyUp();
      public clKeyDown KeyDown = new clKeyDown();
      public System.Drawing.Point windowSize =new System.Drawing.Point(1280, 720);
      public bool isDirectX = false;
      public bool isUltraMode = false;
      public bool isStackMode = false;
      public bool isHideMode = false;
      public bool isRemoteAccess = false;

      public clDefaultMacro() {
      }
   }
   
   public class clGUIOption {

      public string RepeatType = "";

      public clGUIOption() {
      }
   }
   
   public class clKeyUp {

      public string Syntax = "";

      public clKeyUp() {
      }
   }
   
   public class clKeyDown {

      public string Syntax = "";

      public clKeyDown() {
      }
   }
}
