/*
 * Holds the properties parsed from one PROPFIND response entry; dates and length stay null when
 * they are absent or cannot be parsed.
 */
using System;

namespace AirComixPCL
{
	public class WebDAVResource
	{
		public string Href { get; set; }
		public DateTime? CreationDate { get; set; }
		public string Etag { get; set; }
		public bool IsHidden { get; set; }
		public bool IsCollection { get; set; }
		public string ContentType { get; set; }
		public DateTime? LastModified { get; set; }
		public string DisplayName { get; set; }
		public long? ContentLength { get; set; }
	}
}
