/*
 * WebDAV client built on HttpClient. A base URL is derived from Address and Port, PropfindAsync
 * lists a folder with a Depth 1 PROPFIND and turns the XML reply into WebDAVResource objects, and
 * DownloadAsync fetches a file, optionally from a byte offset. Address and Port must be set before
 * the first request, because BaseDir, AddressOnly and UrlPrefix cache their results on first read
 * and never recompute them.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Threading;
using System.Collections.Generic;
using System.Xml;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public class WebDavClient : HttpClient
	{
		private static readonly HttpMethod propfindMethod = new HttpMethod ("PROPFIND");
		private static readonly XmlReaderSettings XmlReaderSettings = new XmlReaderSettings() {
			IgnoreComments = true,
			IgnoreProcessingInstructions = true,
			IgnoreWhitespace = true
		};
		/// <summary>
		/// Request body asking the server for all properties of each resource.
		/// </summary>
		private const string propfindXmlString = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><propfind xmlns=\"DAV:\"><allprop/></propfind>";
		private string baseDir;
		private string addressOnly;
		private string urlPrefix;
		public WebDavClient (HttpClientHandler handler) : base (handler){}

		public string Address{ get; set;}
		public string Port{ get; set; }

		public string BaseDir
		{
			get
			{
				if (baseDir == null)
				{
					var temp = Address.TrimEnd ('/');
					if (temp.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase))
					{
						temp = temp.Substring(7);
					}
					else if (temp.StartsWith("https://"))
					{
						temp = temp.Substring(8);
					}
					// A limit of 2 keeps any further slashes inside the path part.
					var sp = temp.Split(new[]{'/'}, 2);
					if (sp.Length > 1)
					{
						baseDir = sp[1];
					}
					else
					{
						baseDir = string.Empty;
					}
				}
				return baseDir;
			}
		}

		/// <summary>
		/// Host part, meaning everything before the first slash once the scheme is removed; cached
		/// the same way as BaseDir.
		/// </summary>
		private string AddressOnly
		{
			get
			{
				if (addressOnly == null)
				{
					var temp = Address.TrimEnd('/');
					if (temp.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase))
					{
						temp = temp.Substring(7);
					}
					else if (temp.StartsWith("https://"))
					{
						temp = temp.Substring(8);
					}
					var sp = temp.Split(new[]{'/'}, 2);
					addressOnly = sp[0];
				}
				return addressOnly;
			}
		}

		private string UrlPrefix
		{
			get
			{
				if (urlPrefix == null)
				{
					var useHttps = false;
					var builder = new StringBuilder();
					if (Address.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase))
					{
						builder.Append("https://");
						useHttps = true;
					}
					else
					{
						builder.Append("http://");
					}
					builder.Append(AddressOnly);
					if (useHttps && Port != "443")
					{
						builder.AppendFormat(":{0}", Port);
					}
					else if (!useHttps && Port != "80")
					{
						builder.AppendFormat(":{0}", Port);
					}
					if (BaseDir.Length > 0)
					{
						builder.Append("/");
						builder.Append(BaseDir);
					}
					builder.Append("/");
					urlPrefix = builder.ToString();
				}
				return urlPrefix;
			}
		}

		/// <summary>
		/// Escapes each path segment with Uri.EscapeDataString but keeps the separators, so "a
		/// b/c#1" becomes "a%20b/c%231"; empty segments from leading or doubled slashes stay empty.
		/// </summary>
		private string Escape(string target)
		{
			var builder = new StringBuilder();
			var first = true;
			var folders = target.Split ('/');
			foreach (var folder in folders)
			{
				if (first) {
					first = false;
				} else {
					builder.Append ('/');
				}
				builder.Append (System.Uri.EscapeDataString (folder));
			}
			return builder.ToString ();
		}

		/// <summary>
		/// Lists remotePath below UrlPrefix, where a null or empty path lists the base folder. Any
		/// status other than 200 or 207, and any exception (which is logged), yields null, so
		/// callers see every failure only as null.
		/// </summary>
		public async Task<List<WebDAVResource>> PropfindAsync (string remotePath, CancellationToken token)
		{
			try{
				var url = UrlPrefix;
				if (!string.IsNullOrEmpty (remotePath)){
					url = url + Escape (remotePath) + "/";
				}
				var request = new HttpRequestMessage (propfindMethod, url);
				// Depth 1 returns the folder's own entry plus its direct children, and the caller
				// has to drop the folder itself.
				request.Headers.Add ("Depth", "1");
				request.Content = new StringContent (propfindXmlString, Encoding.UTF8, "text/xml");
				var response = await this.SendAsync (request, HttpCompletionOption.ResponseContentRead, token).ConfigureAwait (false);
				if (response.StatusCode != HttpStatusCode.OK 
				   && response.StatusCode != HttpStatusCode.MultiStatus) {
					return null;
				}
				using (var stream = await response.Content.ReadAsStreamAsync ().ConfigureAwait (false)) {
					return ParseProfind (stream);
				}
			}catch (Exception exc)
			{
				PCLLogger.WriteLog (exc.ToString ());
				return null;
			}
		}

		/// <summary>
		/// Makes a single forward pass over the multistatus XML. Each response start tag creates a
		/// new resource, property elements fill it in, and the matching end tag finalizes it and
		/// adds it to the list. Elements are matched by lower-cased local name, so any namespace
		/// prefix is ignored.
		/// </summary>
		private List<WebDAVResource> ParseProfind(Stream stream)
		{
			var result = new List<WebDAVResource>();
			using (var reader = XmlReader.Create(stream, XmlReaderSettings)) {
				WebDAVResource resource = null;
				while (reader.Read ()) {
					if (reader.NodeType == XmlNodeType.Element) {
						var s = reader.LocalName.ToLower ();
						switch (s) {
						case "response":
							resource = new WebDAVResource ();
							break;
						case "href":
							if (reader.IsEmptyElement)
								break;
							// Moves onto the text node inside the element so that Value returns
							// its content.
							reader.Read ();
							var href = reader.Value;
							// Keeps a literal '#' in a name from being read as the start of a URI
							// fragment later.
							href = href.Replace ("#", "%23");
							resource.Href = href;
							break;
						case "creationdate":
							if (reader.IsEmptyElement)
								break;
							reader.Read ();
							DateTime creation;
							if (DateTime.TryParse (reader.Value, out creation))
							{
								resource.CreationDate = creation;
							}
							break;
						case "getlastmodified":
							if (reader.IsEmptyElement)
								break;
							reader.Read ();
							DateTime lastMod;
							if (DateTime.TryParse (reader.Value, out lastMod))
							{
								resource.LastModified = lastMod;
							}
							break;
						case "displayname":
							if (reader.IsEmptyElement)
								break;
							reader.Read ();
							resource.DisplayName = reader.Value;
							break;
						case "getcontentlength":
							if (reader.IsEmptyElement)
								break;
							reader.Read ();
							long length;
							if (long.TryParse (reader.Value, out length))
							{
								resource.ContentLength = length;
							}
							break;
						case "getcontenttype":
							if (reader.IsEmptyElement)
								break;
							reader.Read ();
							resource.ContentType = reader.Value;
							break;
						case "getetag":
							if (reader.IsEmptyElement)
								break;
							reader.Read ();
							resource.Etag = reader.Value;
							break;
						case "iscollection":
							if (reader.IsEmptyElement)
								break;
							reader.Read ();
							bool isCollection;
							if (bool.TryParse (reader.Value, out isCollection))
							{
								resource.IsCollection = isCollection;
							}
							// Runs after the bool parse, so a numeric value such as "1" or "0"
							// decides the result.
							int intCollection;
							if (int.TryParse (reader.Value, out intCollection))
							{
								resource.IsCollection = intCollection == 1;
							}
							break;
						case "resourcetype":
							if (reader.IsEmptyElement)
								break;
							// Moves to the first child, and a collection child marks a folder; an
							// empty resourcetype, as files usually send, is already skipped above.
							reader.Read ();
							if (reader.LocalName.ToLower () == "collection")
							{
								resource.IsCollection = true;
							}
							break;
						case "hidden":
						case "ishidden":
							// Presence alone marks the resource hidden; the element's content is
							// not read.
							resource.IsHidden = true;
							break;
						case "checked-in":
						case "version-controlled-configuration":
							if (!reader.IsEmptyElement) {
								// Reads until depth falls back to this element's level, so an href
								// or any other matched name nested inside is not applied to the
								// current resource.
								var depth = reader.Depth;
								while (reader.Read () && reader.Depth > depth) {}
							}
							break;
						default:
							break;
						}
					} else if (reader.NodeType == XmlNodeType.EndElement) {
						if (reader.LocalName.ToLower () == "response") {
							// Collections keep their trailing slash in Href and other resources
							// lose it; the trimmed form is used for the name fallback either way.
							var href = resource.Href.TrimEnd ('/');
							if (!resource.IsCollection){
								resource.Href = href;
							}
							if (string.IsNullOrEmpty (resource.DisplayName)) {
								// Without a displayname, the name is the last href segment,
								// unescaped: "/dav/My%20Book.zip" gives "My Book.zip" and
								// "/dav/comics/" gives "comics".
								var lastSlash = href.LastIndexOf ('/');
								var displayName = href.Substring (lastSlash + 1);
								resource.DisplayName = Uri.UnescapeDataString (displayName);
							}
							result.Add(resource);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// GET of UrlPrefix plus the escaped path, where a positive resume adds the header "Range:
		/// bytes=resume-". ResponseHeadersRead returns once headers arrive so the body can be
		/// streamed, and the caller must dispose the response.
		/// </summary>
		public async Task<HttpResponseMessage> DownloadAsync (string remotePath, long resume, CancellationToken token)
		{
			var url = UrlPrefix + Escape (remotePath);
			using (var request = new HttpRequestMessage (HttpMethod.Get, url)){
				if (resume > 0) {
					request.Headers.Range = new System.Net.Http.Headers.RangeHeaderValue (resume, null);
				}
				return await this.SendAsync (request, HttpCompletionOption.ResponseHeadersRead, token);
			}
		}
	}
}
