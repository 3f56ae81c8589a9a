using System;
using System.Drawing;
using System.IO;
using OscarXML;
using Xunit;

public class OscarXMLTests
{
   [Fact]
   public void ImportDropsFirstLineAndAppendsTheRestWithCRLF()
   {
      string script = Path.GetTempFileName();
      File.WriteAllText(script, "title\nKeyDown A\nWait 100\n");
      OscarXMLStruct xml = new OscarXMLStruct();
      xml.macros.DefaultMacro.Description = "old";
      xml.macros.DefaultMacro.Software = "old";
      xml.loadTXT(script);
      File.Open(script, FileMode.Open, FileAccess.Read, FileShare.None).Dispose();
      Assert.Equal("KeyDown A\r\nWait 100\r\n", xml.macros.DefaultMacro.KeyDown.Syntax);
      Assert.Equal("by MacroAuthor", xml.macros.DefaultMacro.Description);
      Assert.Equal("Macros Effects", xml.macros.DefaultMacro.Software);
   }

   [Fact]
   public void SavedFileOpensWithTheSameFields()
   {
      string file = Path.GetTempFileName();
      OscarXMLStruct saved = new OscarXMLStruct();
      saved.macros.DefaultMacro.Description = "mine";
      saved.macros.DefaultMacro.windowSize = new Point(800, 600);
      saved.macros.DefaultMacro.KeyDown.Syntax = "KeyDown A\r\n";
      saved.save(file);
      saved.macros.DefaultMacro.Description = "\u001b";
      Assert.Throws<InvalidOperationException>(() => saved.save(file));
      OscarXMLStruct opened = new OscarXMLStruct();
      opened.load(file);
      Assert.Equal("mine", opened.macros.DefaultMacro.Description);
      Assert.Equal(new Point(800, 600), opened.macros.DefaultMacro.windowSize);
      Assert.Equal("KeyDown A\n", opened.macros.DefaultMacro.KeyDown.Syntax);
   }

   [Fact]
   public void MissingOrMalformedFileKeepsTheCurrentMacros()
   {
      string malformed = Path.GetTempFileName();
      File.WriteAllText(malformed, "<Root><DefaultMacro>");
      OscarXMLStruct xml = new OscarXMLStruct();
      Root current = xml.macros;
      xml.load(malformed + ".missing");
      xml.load(malformed);
      Assert.Same(current, xml.macros);
   }
}
