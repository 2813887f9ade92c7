/*
 * Speaks WebDAV over HttpClient. It builds a URL prefix from Address and Port, parses PROPFIND
 * replies into WebDAVResource objects, and fetches files with GET, optionally starting at a byte
 * offset. BaseDir, AddressOnly and UrlPrefix are worked out on first read and cached in private
 * fields. Address and Port must therefore be set before any request, and later changes to them are
 * not picked up. PropfindAsync and DownloadAsync both start from UrlPrefix. PropfindAsync passes
 * the reply body to ParseProfind, which walks the XML once and emits one resource per response
 * element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Xml;
using System.Threading.Tasks;
using System.Threading;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public class WebDavClient : HttpClient
	{
		/// <summary>
		/// @"https://example.jp/remote" -> "/remote"
		/// @"https://example.jp" -> ""
		/// </summary>
		private string baseDir;
		/// <summary>
		/// @"https://example.jp/remote" -> "example.jp"
		/// </summary>
		private string addressOnly;
		/// <summary>
		/// @"https://example.jp/remote" -> "https://example.jp/remote/"
		/// @"http://192.168.0.5:31257" -> "http://192.168.0.5:31257/"
		/// </summary>
		private string urlPrefix;

		public WebDavClient(HttpClientHandler handler) : base(handler)
		{
		}

		/// <summary>
		/// 接続先のアドレス(ディレクトリを含むパス例：https://example.com/remote)
		/// </summary>
		public string Address { get; set; }
		/// <summary>
		/// 接続先のポート番号(通常は80か443)
		/// </summary>
		public string Port { get; set; }

		/// <summary>
		/// 接続先のディレクトリのパス("/"から始まるカレントパス)
		/// </summary>
		public string BaseDir
		{
			get
			{
				// Null means not yet computed; an empty string is a valid cached result for an
				// address with no path.
				if (baseDir == null)
				{
					string address = this.Address.TrimEnd('/');
					if (address.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase))
					{
						address = address.Substring(7);
					}
					else if (address.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase))
					{
						address = address.Substring(8);
					}

					// Splitting into at most two parts keeps everything after the host as one
					// string, so the example yields "remote/sub", with no leading slash.
					var dirs = address.Split(new char[] { '/' }, 2);
					if (dirs.Length > 1)
					{
						baseDir = dirs[1];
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
		/// 接続先のドメインName
		/// </summary>
		private string AddressOnly
		{
			get
			{
				if (addressOnly == null)
				{
					string address = this.Address.TrimEnd('/');
					if (address.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase))
					{
						address = address.Substring(7);
					}
					else if (address.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase))
					{
						address = address.Substring(8);
					}

					var dirs = address.Split(new char[] { '/' }, 2);
					addressOnly = dirs[0];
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
					bool isHttps = false;
					var urlPrefixBuilder = new StringBuilder();
					if (Address.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase))
					{
						urlPrefixBuilder.Append("https://");
						isHttps = true;
					}
					else
					{
						urlPrefixBuilder.Append("http://");
					}
					urlPrefixBuilder.Append(AddressOnly);

					if (isHttps && Port != "443")
					{
						urlPrefixBuilder.AppendFormat(":{0}", Port);
					}
					else if (!isHttps && Port != "80")
					{
						urlPrefixBuilder.AppendFormat(":{0}", Port);
					}

					if (BaseDir.Length > 0)
					{
						urlPrefixBuilder.Append("/");
						urlPrefixBuilder.Append(BaseDir);
					}
					// The trailing slash lets callers append a relative path directly.
					urlPrefixBuilder.Append("/");
					urlPrefix = urlPrefixBuilder.ToString();
				}
				return urlPrefix;
			}
		}

		/// <summary>
		/// Returns null both for an unaccepted status and for any exception, cancellation included,
		/// so callers cannot tell these apart. An empty list means the reply held no response
		/// elements.
		/// </summary>
		public async Task<List<WebDAVResource>> PropfindAsync(string remotePath, CancellationToken token)
		{
			try
			{
				string url = UrlPrefix;
				if (!string.IsNullOrEmpty(remotePath))
				{
					url = url + remotePath + "/";
				}

				var requestMessage = new HttpRequestMessage(propfindMethod, url);
				// Depth 1 asks for the collection and its direct children only, so the listed
				// folder appears in its own result; GetFolder filters it out.
				requestMessage.Headers.Add("Depth", "1");
				requestMessage.Content = new StringContent(propfindXmlString, Encoding.UTF8, "text/xml");

				var response = await SendAsync(requestMessage, HttpCompletionOption.ResponseContentRead, token).ConfigureAwait(false);
				// 207 is WebDAV Multi-Status, the usual PROPFIND reply; 200 is also accepted.
				// ResponseContentRead above has already buffered the whole body.
				if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != (HttpStatusCode)207)
				{
					return null;
				}
				using (var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
				{
					return ParseProfind(stream);
				}
			}
			catch (Exception e)
			{
				PCLLogger.WriteLog(e.ToString());
				return null;
			}
		}
		private static readonly HttpMethod propfindMethod = new HttpMethod("PROPFIND");
		/// <summary>
		/// Body that asks for all properties in the DAV: namespace.
		/// </summary>
		private const string propfindXmlString = @"<?xml version=""1.0"" encoding=""utf-8"" ?><propfind xmlns=""DAV:""><allprop/></propfind>";

		/// <summary>
		/// Names are matched by lowercased local name, so namespace prefixes and letter case do not
		/// matter. A response start tag creates the resource, and its end tag finalises it and adds
		/// it to the list.
		/// </summary>
		private List<WebDAVResource> ParseProfind(Stream stream)
		{
			var resources = new List<WebDAVResource>();
			using (var reader = XmlReader.Create(stream, XmlReaderSettings))
			{
				WebDAVResource resource = null;
				while (reader.Read())
				{
					switch (reader.NodeType)
					{
						case XmlNodeType.None:
							break;
						case XmlNodeType.Element:
							var element = reader.LocalName.ToLower();
							switch (element)
							{
								case "response":
									// href以外が省略されることがあるので、resourceをnewするタイミングはこちらで。
									resource = new WebDAVResource();
									break;
								case "href":
									if (reader.IsEmptyElement)
									{
										break;
									}
									// For text properties, this Read moves onto the text node so
									// reader.Value holds the content; an empty element leaves the
									// property unset.
									reader.Read();
									// cURLに合わせて#を%エンコードする
									var href = reader.Value;
									// An unencoded '#' would start a URI fragment.
									// WebUtility.UrlDecode below turns "%23" back into '#' in a
									// derived DisplayName.
									href = href.Replace("#", "%23");
									resource.Href = href;
									break;
								case "creationdate":
									if (reader.IsEmptyElement)
									{
										break;
									}
									reader.Read();
									DateTime creationdate;
									// An unparseable date leaves the property null instead of
									// failing the listing.
									if (!DateTime.TryParse(reader.Value, out creationdate))
									{
										break;
									}
									resource.CreationDate = creationdate;
									break;
								case "getlastmodified":
									if (reader.IsEmptyElement)
									{
										break;
									}
									reader.Read();
									DateTime lastModified;
									if (!DateTime.TryParse(reader.Value, out lastModified))
									{
										break;
									}
									resource.LastModified = lastModified;
									break;
								case "displayname":
									if (reader.IsEmptyElement)
									{
										break;
									}
									reader.Read();
									resource.DisplayName = reader.Value;
									break;
								case "getcontentlength":
									if (reader.IsEmptyElement)
									{
										break;
									}
									reader.Read();
									long contentLength;
									if (!long.TryParse(reader.Value, out contentLength))
									{
										break;
									}
									resource.ContentLength = contentLength;
									break;
								case "getcontenttype":
									if (reader.IsEmptyElement)
									{
										break;
									}
									reader.Read();
									resource.ContentType = reader.Value;
									break;
								case "getetag":
									if (reader.IsEmptyElement)
									{
										break;
									}
									reader.Read();
									resource.Etag = reader.Value;
									break;
								case "iscollection":
									if (reader.IsEmptyElement)
									{
										break;
									}
									reader.Read();
									bool isCollection;
									// Both forms are accepted. "true" or "false" are set by
									// bool.TryParse and kept because int.TryParse then fails. "1"
									// or "0" fail the bool parse and set true or false through the
									// int branch.
									if (bool.TryParse(reader.Value, out isCollection))
									{
										resource.IsCollection = isCollection;
									}
									int isCollectionInt;
									if (!int.TryParse(reader.Value, out isCollectionInt))
									{
										break;
									}
									resource.IsCollection = isCollectionInt == 1;
									break;
								case "resourcetype":
									if (reader.IsEmptyElement)
									{
										break;
									}
									// Because whitespace is ignored, this Read lands on the first
									// child element. A collection child therefore marks a folder,
									// while an empty resourcetype leaves the resource a file.
									reader.Read();
									if (reader.LocalName.ToLower() != "collection")
									{
										break;
									}
									resource.IsCollection = true;
									break;
								case "hidden":
								case "ishidden":
									// Only the element's presence is checked; its content is never
									// read.
									resource.IsHidden = true;
									break;
								case "checked-in":
								case "version-controlled-configuration":
									// These elements contain nested href elements. Skipping the
									// subtree up to the end tag at the same depth keeps those
									// hrefs from overwriting the resource's own Href.
									int skipDepth = reader.Depth;
									if (!reader.IsEmptyElement)
									{
										while (reader.Read() && !(reader.NodeType == XmlNodeType.EndElement && reader.Depth == skipDepth))
										{
										}
									}
									break;
							}
							break;
						case XmlNodeType.Attribute:
							break;
						case XmlNodeType.Text:
							break;
						case XmlNodeType.CDATA:
							break;
						case XmlNodeType.EntityReference:
							break;
						case XmlNodeType.Entity:
							break;
						case XmlNodeType.ProcessingInstruction:
							break;
						case XmlNodeType.Comment:
							break;
						case XmlNodeType.Document:
							break;
						case XmlNodeType.DocumentType:
							break;
						case XmlNodeType.DocumentFragment:
							break;
						case XmlNodeType.Notation:
							break;
						case XmlNodeType.Whitespace:
							break;
						case XmlNodeType.SignificantWhitespace:
							break;
						case XmlNodeType.EndElement:
							if (reader.LocalName.ToLower() == "response")
							{
								// Trailing slashes are removed from Href for files only;
								// collections keep theirs.
								string path = resource.Href.TrimEnd('/');
								// isCollの情報はhrefが優先。ここでファイル名の末尾の"/"除去。フォルダ除く。
								if (!resource.IsCollection)
								{
									resource.Href = path;
								}
								// hrefはURI。displayNameはファイル名
								if (string.IsNullOrEmpty(resource.DisplayName))
								{
									// The fallback name is the URL-decoded last segment:
									// "/remote/My%20Book.zip" gives "My Book.zip" and
									// "/remote/books/" gives "books". UrlDecode also turns '+'
									// into a space.
									var fileName = path.Substring(path.LastIndexOf('/') + 1);
									resource.DisplayName = WebUtility.UrlDecode(fileName);
								}
								resources.Add(resource);
							}
							break;
						case XmlNodeType.EndEntity:
							break;
						case XmlNodeType.XmlDeclaration:
							break;
					}
				}
			}
			return resources;
		}
		private string Escape(string one)
		{
			// Only square brackets are percent-encoded: "vol[1].jpg" becomes "vol%5B1%5D.jpg", and
			// every other character passes through unchanged.
			return one.Replace("[", "%5B").Replace("]", "%5D");
		}

		/// <summary>
		/// ParseProfind relies on IgnoreWhitespace: its single Read after a start tag must land on
		/// text or a child element, not on indentation.
		/// </summary>
		private static readonly XmlReaderSettings XmlReaderSettings = new XmlReaderSettings
		{
			IgnoreComments = true,
			IgnoreProcessingInstructions = true,
			IgnoreWhitespace = true
		};

		/// <summary>リモートファイルのダウンローダー</summary>
		/// <param name="remotePath">リモートファイルのパス</param>
		/// <param name="resume">再開する位置(0なら先頭から)</param>
		/// <param name="token">キャンセルを行うToken</param>
		/// <returns>HTTPレスポンス</returns>
		public Task<HttpResponseMessage> DownloadAsync(string remotePath, long resume, CancellationToken token)
		{
			// Unlike PropfindAsync, this adds no trailing slash and escapes brackets.
			string filePath = UrlPrefix + Escape(remotePath);
			using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, filePath))
			{
				// A positive resume sends "Range: bytes=resume-", so 1024 asks for byte 1024
				// onward; zero or a negative value requests the whole file.
				if (resume > 0)
				{
					requestMessage.Headers.Range = new RangeHeaderValue(resume, null);
				}

				// ResponseHeadersRead completes as soon as the headers arrive, so the caller can
				// stream the body instead of buffering it.
				return SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead, token);
			}
		}
	}
}
