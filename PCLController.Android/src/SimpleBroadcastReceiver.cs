/*
 * A broadcast receiver that hands the PCLUtilSignalValue and PCLUtilSignalArgs string extras of
 * each received intent to a callback. Absent extras arrive as null.
 */
namespace Melvibex.PCLController
{
	using System;

	using Android.App;
	using Android.Content;

	public class SimpleBroadcastReceiver : BroadcastReceiver
	{
		Action<string, string> todo;
		public SimpleBroadcastReceiver(Action<string, string> todo)
		{
			this.todo = todo;
		}

		public override void OnReceive (Context context, Intent intent)
		{
			if(todo != null) {
				todo(intent.GetStringExtra("PCLUtilSignalValue"), intent.GetStringExtra("PCLUtilSignalArgs"));
			}
		}
	}
}
