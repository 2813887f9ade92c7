/*
 * Holds one folder listing as name lists of subdirectories and files, sorts them numerically, and
 * decides whether the folder opens as a book.
 */
using System;
using System.Collections.Generic;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public class AirComixFolder
	{
		public int IndexOfDirectory(string dir)
		{
			return Directories.IndexOf(dir);
		}

		public int DirectoryCount()
		{
			return Directories.Count;
		}

		public int FileCount()
		{
			return Files.Count;
		}

		public string DirectoryAtIndex(int index)
		{
			return Directories[index];
		}

		/// <summary>
		/// No files means never a book, and files with no subdirectories always means a book.
		/// Otherwise BookDetection decides: 0 needs more files than directories (5 files and 2 dirs
		/// gives true), 1 gives false, and any other value gives true.
		/// </summary>
		public bool IsBook()
		{
			if (Files.Count == 0) return false;
			if (Directories.Count == 0) return true;

			if (AirComixOption.BookDetection == 0)
				return Files.Count > Directories.Count;
			else if (AirComixOption.BookDetection == 1)
				return false;
			return true;
		}

		public void Sort()
		{
			if (Files.Count > 1)
				Files.Sort(PCLUtil.NumericSort);
			if (Directories.Count > 1)
				Directories.Sort(PCLUtil.NumericSort);
		}

		public List<string> Directories = new List<string>();
		public List<string> Files = new List<string>();
	}
}
