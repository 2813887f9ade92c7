using System;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Melvibex.PCLController
{
    /// <summary>
    /// 機種依存処理のインターフェイス
    /// </summary>
    public interface IRealDevice
    {
        /// <summary>
        /// アプリを終了する
        /// </summary>
        void ExitApp();
        /// <summary>
        /// アイコンにバッジを表示する
        /// </summary>
        /// <param name="text"></param>
        void SetBadge(string text);
        /// <summary>
        /// 画面下部にトーストを表示する
        /// </summary>
        /// <param name="text"></param> 表示する文章
        /// <param name="shortOrLong"></param> 表示期間が短いならtrue
        /// <param name="centerOrBottom"></param> 真ん中に表示するんだったらtrue
        void ShowToast(string text, bool shortOrLong, bool centerOrBottom);
        /// <summary>
        /// 読み込み中の表示を出す
        /// </summary>
        /// <param name="text"></param>
        /// 表示する文章
        IDisposable ShowLoading(string text, Action Clicked);
        /// <summary>
        /// ドキュメントフォルダを取得する
        /// </summary>
        string GetDocumentFolder();
        /// <summary>
        /// 下位機種との互換性があるDownloadフォルダを取得する
        /// </summary>
        string GetLegacyDownloadFolder();
        /// <summary>
        /// 外部ストレージのルートディレクトリを取得する
        /// </summary>
        string GetExternalFolder();
        /// <summary>
        /// Zipの文字コードを取得する
        /// </summary>
        System.Text.Encoding GetEncoding(int codePage);
        /// <summary>
        /// 空き容量を取得する。
        /// </summary>
        long GetFreespace();
        /// <summary>
        /// 画像サイズを調べる
        /// </summary>
        /// <param name="path"></param>
        /// 画像ファイルへのパス
        System.Drawing.Size GetImageSize(string path);
        /// <summary>
        /// サムネイルを作る
        /// </summary>
        /// <param name="orgPath"></param>
        /// ファイルへのパス
        bool MakeThumbnail(string orgPath, string thumbnailPath, int maxWidth, int maxHeight);
        /// <summary>
        /// Asynchronous form of MakeThumbnail with the same arguments.
        /// </summary>
        System.Threading.Tasks.Task<bool> MakeThumbnailAsync(string orgPath, string thumbnailPath, int maxWidth, int maxHeight);
        /// <summary>
        /// leftOrRight selects which half of the image the thumbnail is made from.
        /// </summary>
        bool MakeThumbnail(string orgPath, string thumbnailPath, int maxWidth, int maxHeight, bool leftOrRight);
        /// <summary>
        /// 画面輝度を変更する
        /// </summary>
        void SetScreenBrightness(double value);
        /// <summary>
        /// 画面の回転を固定する
        /// </summary>
        /// <param name="rotation"></param>
        /// どちらに固定するか
        void LockOrientation(int rotation);
        /// <summary>
        /// フルスクリーンモードのオンオフ
        /// </summary>
        /// <param name="onOff"></param>
        void SetFullscreenMode(bool onOff);
        /// <summary>
        /// ステータスバーの表示非表示
        /// </summary>
        /// <param name="visible"></param>
        void SetStatusbarVisible(bool visible);

        /// <summary>
        /// Sets the background colour of the status bar.
        /// </summary>
        void SetStatusbarBackgroundColor(Color color);
        /// <summary>
        /// ステータスバーの高さを取得する
        /// </summary>
        int GetStatusbarHeight();
        /// <summary>
        /// ノッチありスマホ判断
        /// </summary>
        bool HasNotch();

        /// <summary>
        /// Platform hook that is passed a single string argument.
        /// </summary>
        void ShowMeTheMoney(string args);

        /// <summary>
        /// Lets the platform layer react when the system dark mode setting changes.
        /// </summary>
        void DarkModeChanged();
        /// <summary>
        /// Starts an email to the given address with the given body.
        /// </summary>
        void SendMail(string to, string body);
    }
}
