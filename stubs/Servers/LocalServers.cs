// Stand-in servers (not the real services): small HTTP servers on this machine, at the URLs the app's
// settings (string resources licence_server_url, email_url) point at.
// - LicenceServer: the education licence server; it always refuses: no licence has been sold, no code is known.
// - SignUpServer: the e-mail sign-up address; it accepts any address (GET {url}{address}/ answers 200).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.Model;
using Newtonsoft.Json;

namespace Servers
{
	/// <summary>Listens at one URL prefix and answers each request on a background thread.</summary>
	public abstract class LocalServer
	{
		readonly HttpListener listener = new HttpListener ();
		readonly Action<string> log;

		protected LocalServer (string url, Action<string> log)
		{
			Url = url.EndsWith ("/") ? url : url + "/";
			this.log = log;
		}

		public string Url { get; }

		/// <summary>Starts listening; false when the address cannot be served (e.g. the port is taken).</summary>
		public bool Start ()
		{
			try {
				listener.Prefixes.Add (Url);
				listener.Start ();
			} catch (Exception e) when (e is HttpListenerException || e is InvalidOperationException || e is ArgumentException) {
				Log ("cannot listen at " + Url + ": " + e.Message);
				return false;
			}
			new Thread (Serve) { IsBackground = true, Name = GetType ().Name }.Start ();
			return true;
		}

		public void Stop ()
		{
			if (listener.IsListening)
				listener.Stop ();
		}

		void Serve ()
		{
			while (listener.IsListening) {
				HttpListenerContext context;
				try {
					context = listener.GetContext ();
				} catch (Exception) {
					return;
				}
				int status;
				string body;
				try {
					string path = context.Request.Url.AbsolutePath.Substring (new Uri (Url).AbsolutePath.Length);
					string content = new StreamReader (context.Request.InputStream, Encoding.UTF8).ReadToEnd ();
					(status, body) = Answer (context.Request.HttpMethod, Uri.UnescapeDataString (path), context.Request.Url.Query, content);
				} catch (Exception e) {
					(status, body) = (500, e.Message);
				}
				Log (context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " -> " + status);
				byte[] bytes = Encoding.UTF8.GetBytes (body ?? "");
				context.Response.StatusCode = status;
				context.Response.ContentType = "application/json";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write (bytes, 0, bytes.Length);
				context.Response.Close ();
			}
		}

		protected void Log (string text) => log?.Invoke (GetType ().Name + ": " + text);

		/// <summary>The status and body for a request; path is relative to Url, query is raw (not decoded).</summary>
		protected abstract (int, string) Answer (string method, string path, string query, string content);

		/// <summary>A query value without turning '+' into a space (the app's hashes are Base64).</summary>
		protected static string QueryValue (string query, string name)
		{
			foreach (string part in query.TrimStart ('?').Split ('&')) {
				int eq = part.IndexOf ('=');
				if (eq > 0 && part.Substring (0, eq) == name)
					return Uri.UnescapeDataString (part.Substring (eq + 1));
			}
			return null;
		}
	}

	/// <summary>
	/// The education licence server: POST licences?hash=H and POST usecode?hash=H with a JSON EducationLicence.
	/// A body whose hash (LicenceServerSecurityHelper) differs from H gets 400. It always refuses: the list of
	/// licences bought is empty and every code is unknown.
	/// </summary>
	public class LicenceServer : LocalServer
	{
		public LicenceServer (string url, Action<string> log = null) : base (url, log) { }

		protected override (int, string) Answer (string method, string path, string query, string content)
		{
			if (method != "POST")
				return (405, "");
			if (path != "licences" && path != "usecode")
				return (404, "");
			EducationLicence licence;
			try {
				licence = JsonConvert.DeserializeObject<EducationLicence> (content);
			} catch (JsonException) {
				return (400, "");
			}
			if (licence == null || !LicenceServerSecurityHelper.CompareObjectToHash (licence, QueryValue (query, "hash") ?? ""))
				return (400, "");
			if (path == "licences")
				return (200, JsonConvert.SerializeObject (new EducationLicence[0]));
			return (200, JsonConvert.SerializeObject (new UseCodeResponse { Reponse = UseCodeResponse.ResponseType.CodeUnknown }));
		}
	}

	/// <summary>The e-mail sign-up: GET {url}{address}/ is accepted (200) for any address.</summary>
	public class SignUpServer : LocalServer
	{
		public SignUpServer (string url, Action<string> log = null) : base (url, log) { }

		protected override (int, string) Answer (string method, string path, string query, string content)
		{
			if (method != "GET")
				return (405, "");
			string address = path.TrimEnd ('/');
			if (address.Length == 0 || address.Contains ("/"))
				return (404, "");
			return (200, "");
		}
	}
}
