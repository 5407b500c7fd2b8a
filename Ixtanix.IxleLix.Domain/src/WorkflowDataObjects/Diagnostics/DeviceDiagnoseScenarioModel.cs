namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.Diagnostics
{
	using System;
	using System.IO;

	/// <summary>
	/// The "Run Device Diagnose built-in scenario" scenario model.
	/// </summary>
	public class DeviceDiagnoseScenarioModel : ConfigurationScenarioModelBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceDiagnoseScenarioModel"/> class.
		/// </summary>
		public DeviceDiagnoseScenarioModel()
		{
			// Defaults to a fixed archive name on the current user's desktop; both parts can be
			// replaced before PackageFilePath is read.
			this.PackageFileName = "IxtaNix Файл диагностики.zip";
			this.PackageTargetDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
		}

		/// <summary>
		/// Gets or sets the device .pkg file target location directory.
		/// </summary>
		/// <value>
		/// The package target dir.
		/// </value>
		public string PackageTargetDir { get; set; }

		/// <summary>
		/// Gets or sets the device .pkg file name.
		/// </summary>
		/// <value>
		/// The name of the package file.
		/// </value>
		public string PackageFileName { get; set; }

		/// <summary>
		/// Gets the device .pgk file target location.
		/// </summary>
		/// <value>
		/// The path of the package file.
		/// </value>
		public string PackageFilePath
		{
			get
			{
				// Computed on each read from the current directory and name, so it follows later
				// changes to either. Path.Combine throws if either part is null.
				return Path.Combine(this.PackageTargetDir, this.PackageFileName);
			}
		}

		/// <summary>
		/// Gets or sets the temporary directory content of which will be packaged into .pkg file and then moved to ZipTarget directory.
		/// </summary>
		/// <value>
		/// The temporary directory path.
		/// </value>
		public string DiagnosticFilesTempDirectoryPath { get; set; }
	}
}
