/*
 * Log verbosity levels, with Verbose at 1, plus the sandbox or production environment choice.
 */
namespace com.adjust.sdk
{
	public enum AdjustLogLevel {
		Verbose = 1,
		Debug,
		Info,
		Warn,
		Error,
		Assert,
		Suppress
	};

	public enum AdjustEnvironment {
		Sandbox,
		Production,
	};
}
