/*
 * Stores string key-value pairs in Android shared preferences: the default file holds ordinary
 * settings, and a separate named file holds values whose changes are reported to the backup
 * service. Loads return an empty string for absent keys, so a stored empty value looks the same as
 * a missing one. The keychain and cloud members do nothing and return empty strings.
 */
namespace Melvibex.PCLController
{
	using Android.App;
	using Android.App.Backup;
	using Android.Content;
	using Android.Preferences;

	using Application = Android.App.Application;

	public class PCLSaverAndroid : IPCLSaver
	{
		public void SaveString(string key, string value)
		{
			var settings = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
			var settingsEditor = settings.Edit();

			settingsEditor.PutString(key, value);
			// Apply updates the in-memory preferences at once and writes them to disk in the
			// background.
			settingsEditor.Apply();
		}

		public string LoadString(string key)
		{
			var settings = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
			return settings.GetString(key, string.Empty);
		}

		public void SaveToBackup(string key, string value)
		{
			
			var settings = Application.Context.GetSharedPreferences("BackupPreferenceName", FileCreationMode.Private);
			var settingsEditor = settings.Edit();

			settingsEditor.PutString(key, value);
			settingsEditor.Apply();

			var backupManager = new BackupManager(Application.Context);
			// Asks the Android backup service to schedule a backup of the app's data.
			backupManager.DataChanged();
		}
			
		public string LoadFromBackup(string key)
		{
			var settings = Application.Context.GetSharedPreferences("BackupPreferenceName", FileCreationMode.Private);

			return settings.GetString(key, string.Empty);
		}

		public string LoadFromKeychain(string key)
		{
			return string.Empty;
		}

		public void SaveToKeychain(string key, string value)
		{

		}

		public void SaveToCloud(string key, string value)
		{
		}

		public string LoadFromCloud(string key)
		{
			return string.Empty;
		}
	}
}
