using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace AirComixPCL
{
	/// <summary>
	/// One entry from a PROPFIND multistatus reply. The nullable fields stay null when the server
	/// leaves the property out or sends a value that can't be parsed.
	/// </summary>
	public class WebDAVResource
	{
		/// <summary>
		/// コンテンツのフルパス
		/// </summary>
		public string Href { get; set; }

		/// <summary>
		/// 作成日時
		/// </summary>
		public DateTime? CreationDate { get; set; }

		/// <summary>
		/// エンティティタグ
		/// </summary>
		public string Etag { get; set; }

		/// <summary>
		/// ファイルが隠しファイルか
		/// </summary>
		public bool IsHidden { get; set; }

		/// <summary>
		/// フォルダがコレクションか
		/// </summary>
		public bool IsCollection { get; set; }

		/// <summary>
		/// ContentType
		/// </summary>
		public string ContentType { get; set; }

		/// <summary>
		/// 最終更新日時
		/// </summary>
		public DateTime? LastModified { get; set; }

		/// <summary>
		/// ファイル名
		/// </summary>
		public string DisplayName { get; set; }

		/// <summary>
		/// ファイルサイズ
		/// </summary>
		public long? ContentLength { get; set; }
	}
}
