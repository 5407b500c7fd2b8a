/*
 * Describes one directory inside a package: its name there, its nested subdirectories and the file
 * paths it holds.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ixtanix.IxleLix.Domain.Services.Packaging{

  public class PackageDirectory {
    public string NameInPackage { get; private set; }
    public List<PackageDirectory> SubDirectories { get; private set; }
    public List<string> Files { get; private set; }


    public PackageDirectory(string nameInPackage) {
      if(String.IsNullOrEmpty(nameInPackage)) {
        throw new ArgumentException("Can not be empty or null", "nameInPackage");
      }
      SubDirectories = new List<PackageDirectory>();
      Files = new List<string>();
      this.NameInPackage = nameInPackage;
    }

    public void AddFilesFromDirectoryPath(string path) {
      // Directory.GetFiles returns the top-level files of path only, without recursing; repeated
      // calls for the same path add duplicates.
      this.Files.AddRange(Directory.GetFiles(path));
    }

  } /* end of package directory */

}
