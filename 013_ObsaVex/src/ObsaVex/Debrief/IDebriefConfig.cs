using Lleap.Common.ConfigsStore.Core;

namespace ObsaVex.Debrief
{
	/// <summary>
	/// A singleton interface defining the debrief uploaders configs and their corresponding default values.
	/// </summary>
	public interface IDebriefUploaderConfig
	{
		/// <summary>
		/// The amount of time a web request may take before giving up and trying again.
		/// </summary>
		[Option(Alias = "DebriefUploader.WebRequestTimeoutMs", DefaultValue = 3000)]
		int WebRequestTimeoutMs { get; set; }

		/// <summary>
		/// Max amount of attempts to upload the same debrief file to a copred URL.
		/// </summary>
		[Option(Alias = "DebriefUploader.MaxUploadTries", DefaultValue = 3)]
		int MaxUploadTries { get; set; }

		/// <summary>
		/// Max amount of debrief uploads which may be performed at the same time.
		/// </summary>
		[Option(Alias = "DebriefUploader.MaxUploadJobs", DefaultValue = 10)]
		int MaxUploadJobs { get; set; } 
	}
}
