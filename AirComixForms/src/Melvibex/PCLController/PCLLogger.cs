namespace Melvibex.PCLController
{
	/// <summary>
	/// Logger.
	/// </summary>
	public static class PCLLogger
	{
		/// <summary>
		/// Write log to system.
		/// </summary>
		/// <param name="text">Text.</param>
		/// <param name="args">Arguments.</param>
		public static void WriteLog(string text, params object[] args)
		{
			
		}

		/// <summary>
		/// Throws if target is null; output goes nowhere while WriteLog is empty.
		/// </summary>
		public static void WriteObject(string nameOfTarget, object target)
		{
      WriteLog("{0} = {1}", nameOfTarget, target.ToJsonString());
		}
	}
}
