// Stand-in for the Apache HTTP client of Mono.Android (not the real binding): Org.Apache.Http.*.
// DefaultHttpClient.Execute performs a real HTTP request with System.Net.Http and returns its status line.
using System;
using System.Net.Http;
using Org.Apache.Http.Client.Methods;

namespace Org.Apache.Http
{
	public interface IStatusLine
	{
		int StatusCode { get; }
	}

	public interface IHttpResponse
	{
		IStatusLine StatusLine { get; }
	}
}

namespace Org.Apache.Http.Client.Methods
{
	public interface IHttpUriRequest
	{
		string Method { get; }
		Java.Net.URI URI { get; }
	}

	public class HttpGet : IHttpUriRequest
	{
		public HttpGet (Java.Net.URI uri) { URI = uri; }

		public string Method => "GET";

		public Java.Net.URI URI { get; }
	}
}

namespace Org.Apache.Http.Impl.Client
{
	public class DefaultHttpClient
	{
		sealed class Response : IHttpResponse, IStatusLine
		{
			public IStatusLine StatusLine => this;
			public int StatusCode { get; set; }
		}

		/// <summary>Sends the request and waits for the answer; any status counts as an answer, a failed connection throws.</summary>
		public IHttpResponse Execute (IHttpUriRequest request)
		{
			using (var client = new HttpClient ())
			using (var message = new HttpRequestMessage (new HttpMethod (request.Method), new Uri (request.URI.ToString ())))
			using (var answer = client.Send (message)) {
				answer.Content.ReadAsStream ().CopyTo (System.IO.Stream.Null);
				return new Response { StatusCode = (int)answer.StatusCode };
			}
		}
	}
}
