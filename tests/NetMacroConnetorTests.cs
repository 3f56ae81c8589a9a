using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using NetCommander;
using Xunit;

public class NetMacroConnetorTests
{
   [Fact]
   public void AddedCommandsAreListedUntilCleared()
   {
      using Process server = Process.Start("dotnet", Path.Combine(AppContext.BaseDirectory, "MacroServer.dll") + " --urls http://127.0.0.1:18980");
      try
      {
         WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:18980");
         NetMacroConnetorClass client = new NetMacroConnetorClass { UserID = "tester" };
         for (int i = 0; ; i++)
            try { client.ClearAllComands(); break; }
            catch (WebException) when (i < 100) { Thread.Sleep(200); }
         client.AddCommand("cpu1", "KeyDown A&B=1");
         client.AddCommand("cpu2", "Wait 100");
         Assert.Equal("cpu1 KeyDown A&B=1\ncpu2 Wait 100", client.SelectAllComand());
         client.ClearAllComands();
         Assert.Equal("", client.SelectAllComand());
      }
      finally
      {
         server.Kill();
      }
   }

   [Fact]
   public void CallThrowsWhenNoServerAnswers()
   {
      WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
      Assert.Throws<WebException>(() => new NetMacroConnetorClass().AddCommand("cpu1", "Wait 100"));
   }
}
