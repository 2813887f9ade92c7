/*
 * Contract for file-system access by path: copying, reading, writing, moving and deleting files,
 * creating, listing, enumerating and deleting directories, and locating platform folders such as
 * document, library, download, cache and external storage. Copy and the WriteAll methods each have
 * a synchronous form and a Task-returning async twin. OpenRead, CreateOrOverwrite and
 * CreateOrAppend return a Stream that the caller then holds and should dispose.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Melvibex.PCLController
{
    public interface IPCLFile
    {
        void Copy(string src, string dest, bool overwrite);
        Task CopyAsync(string src, string dest, bool overwrite);
        void WriteAllBytes(string path, byte[] bytes);
        Task WriteAllBytesAsync(string path, byte[] bytes);
        void WriteAllText(string path, string text);
        Task WriteAllTextAsync(string path, string text);
        void DeleteFile(string path);
        void CreateDirectory(string path);
        bool FileExists(string path);
        bool DirectoryExists(string path);
        List<string> GetDirectories(string path);
        List<string> GetFiles(string path);
        /// <summary>
        /// searchPattern filters entry names, and topDirectoryOnly chooses between searching just
        /// path and also its subfolders; EnumerateDirs takes the same pair.
        /// </summary>
        IEnumerable<string> EnumerateFiles(string path, string searchPattern, bool topDirectoryOnly);
        IEnumerable<string> EnumerateDirs(string path, string searchPattern, bool topDirectoryOnly);
        void DeleteDirectory(string path);
        string GetDocumentFolder();
        string GetLibraryFolder();
        string GetDownloadFolder();
        string GetCacheFolder();
        string GetExternalFolder();
        Stream OpenRead(string path);
        Stream CreateOrOverwrite(string path);
        Stream CreateOrAppend(string path);
        bool CreateNew(string path);
        bool MoveFile(string src, string to);
        bool MoveDirectory(string src, string to);
        byte[] ReadAllBytes(string path);
        string ReadAllText(string path);
        int GetFileCount(string path);
        string GetTempFileName();
        long GetFileLength(string path);
    }
}
