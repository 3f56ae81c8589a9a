using System.Net;
using System.IO;


namespace NetCommander {
   internal class NetMacroConnetorClass {

      /// <summary>
      /// Returns an empty string on any failure, so callers cannot tell an error from an empty
      /// reply.
      /// </summary>
      private string GET(string Url, string Data) {
         string Out = "";
         try {
            // Data must already be URL-encoded, because it is appended after "?" as is.
            System.Net.WebRequest req = System.Net.WebRequest.Create(Url + "?" + Data);
            System.Net.WebResponse resp = req.GetResponse();
            System.IO.Stream stream = resp.GetResponseStream();
            System.IO.StreamReader sr = new System.IO.StreamReader(stream);
            Out = sr.ReadToEnd();
            sr.Close();
         }
         catch { }
         return Out;
      }
      private string baseUrl = "http://www.macro-server.example:8980/macros";
      public string UserID = "";

      /// <summary>
      /// All three values are URL-encoded, so an empty UserID is sent as an empty OWNER.
      /// </summary>
      public string AddCommand(string cpu_id, string command) {
         return GET(baseUrl + "/add.php", string.Format("ID={0}&OWNER={1}&COMMAND={2}", System.Web.HttpUtility.UrlEncode(cpu_id), System.Web.HttpUtility.UrlEncode(UserID), System.Web.HttpUtility.UrlEncode(command)));
      }

      public string ClearAllComands() {
         return GET(baseUrl + "/clear.php", string.Format("ID={0}", System.Web.HttpUtility.UrlEncode(UserID)));
      }

      /// <summary>
      /// Queries the base URL itself, not a named script, passing only the user ID.
      /// </summary>
      public string SelectAllComand()
      {
         return GET(baseUrl , string.Format("ID={0}", System.Web.HttpUtility.UrlEncode(UserID)));         
      }

           
   }
}
