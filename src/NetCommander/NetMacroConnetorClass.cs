using System.Net;
using System.IO;


namespace NetCommander {
   internal class NetMacroConnetorClass {

      /// <summary>
      /// A failure, such as no answer or an HTTP error, is passed on to the caller as a
      /// WebException, so it is not taken for an empty reply.
      /// </summary>
      private string GET(string Url, string Data) {
         // Data must already be URL-encoded, because it is appended after "?" as is.
         System.Net.WebRequest req = System.Net.WebRequest.Create(Url + "?" + Data);
         using System.Net.WebResponse resp = req.GetResponse();
         System.IO.Stream stream = resp.GetResponseStream();
         System.IO.StreamReader sr = new System.IO.StreamReader(stream);
         string Out = sr.ReadToEnd();
         sr.Close();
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
