/*
 * Keeps a persisted list of string keys marked as done, capped at 1000 with the oldest dropped
 * first. It is stored locally and mirrored to the cloud when cloud use is on. As in BookmarkList,
 * a persisted CloudChanged flag makes the next Contains or Add reload the list from the cloud
 * copy, and that copy then overwrites the local one. Changed is a one-shot flag raised by Add and
 * cleared by reading it.
 */
using System;
using System.Collections.Generic;
using Melvibex.PCLController;

namespace AirComixPCL
{
public static class DoneList
{
	static List<string> _list;

	public static bool CloudChanged
	{
		get {
			return PCLSaver.LoadObject("AirComixCloudKey.DoneChanged", false);
		}
		set {
			PCLSaver.SaveObject("AirComixCloudKey.DoneChanged", value);
		}
	}

	public static bool CheckCloudChange()
	{
		if (CloudChanged)
		{
			CloudChanged = false;
			_list = LoadFromCloud();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Always writes the loaded cloud list to local storage, whatever it contained.
	/// </summary>
	static List<string> LoadFromCloud()
	{
		List<string> array = null;
		var json = PCLSaver.LoadFromCloud("AirComixCloudKey.CloudDoneList");
		if (!string.IsNullOrEmpty(json))
			array = JsonHelper.ToJsonObject<List<string>>(json);
		if (array == null)
			array = new List<string>();
		PCLSaver.SaveObject("NewAirComixDoneList2", array);
		return array;
	}

	static List<string> Load()
	{
		var array = PCLSaver.LoadObject<List<string>>("NewAirComixDoneList2");
		if (array == null)
			array = new List<string>();
		return array;
	}

	static void Save()
	{
		PCLSaver.SaveObject("NewAirComixDoneList2", list);
		if (AirComixOption.UseCloud)
			PCLSaver.SaveToCloud("AirComixCloudKey.CloudDoneList", JsonHelper.ToJsonString(list));
	}

	static List<string> list
	{
		get {
			if (_list == null)
			{
				if (CloudChanged)
				{
					CloudChanged = false;
					_list = LoadFromCloud();
				}
				else
				{
					_list = Load();
				}
			}
			return _list;
		}
	}

	static bool changed;
	public static bool Changed
	{
		get
		{
			if (changed)
			{
				changed = false;
				return true;
			}
			return false;
		}
		set { changed = value; }
	}

	public static bool Contains(string key)
	{
		CheckCloudChange ();
		return list.Contains (key);
	}

	public static void Add(string key)
	{
		CheckCloudChange ();
		if (list.Contains (key))
			return;

		changed = true;
		list.Add (key);
		// Keys are appended, so index 0 is the oldest; adding the 1001st key drops it.
		if (list.Count > 1000)
			list.RemoveAt (0);
		Save ();
	}
}
}
