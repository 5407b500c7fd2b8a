/*
 * Builds a zip-based System.IO.Packaging package from a tree of PackageDirectory objects under
 * PackageRoot. The caller fills the tree first, then calls CreatePackage. CreatePackage walks the
 * tree depth-first with an explicit stack of CreationContext values instead of recursion, writing
 * each file as a compressed part named by its directory path. A directory's files are written only
 * after all of its subdirectories.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;

namespace Ixtanix.IxleLix.Domain.Services.Packaging.PackageCreator
{
    /// <summary>
    /// Creates Zip package and contains all necessary elements to implement this task
    /// </summary>
    public class ZipPackageCreator
    {
        /// <summary>
        /// One directory during the walk: NextSubDirIndex is the next child to descend into, and
        /// InPackageConsolidatedPath is the backslash-joined path from ".".
        /// </summary>
        protected struct CreationContext
        {
            public PackageDirectory CurrentDir;
            public int NextSubDirIndex;
            public string InPackageConsolidatedPath;
        }

        public ZipPackageCreator()
        {
            // The root's name is never used in part paths; the walk starts the root's path at ".".
            PackageRoot = new PackageDirectory("{PACKAGE ROOT}");
        }

        public PackageDirectory PackageRoot { get; private set; }

        public void CreatePackage(string packagePath, FileMode fileMode)
        {
            if (packagePath == null)
            {
                throw new ArgumentNullException("packagePath");
            }

            // Only the root's direct contents are checked, so a root that holds only empty
            // subdirectories passes and produces a package with no parts.
            if (PackageRoot.SubDirectories.Count == 0 && PackageRoot.Files.Count == 0)
            {
                throw new InvalidOperationException("There is nothing to package");
            }

            var lContext = new CreationContext();
            lContext.CurrentDir = PackageRoot;
            lContext.InPackageConsolidatedPath = ".";
            lContext.NextSubDirIndex = 0;

            var lContextStack = new Stack<CreationContext>();

            using (var lPackage = System.IO.Packaging.Package.Open(packagePath, fileMode))
            {
                lPackage.PackageProperties.ContentType = null;

                do
                {
                    // The parent's index is advanced before it is pushed, so that after popping,
                    // the walk moves on to the next sibling. For root subdirectories A and B: the
                    // root is pushed with index 1 and A is visited; popping the root sends the
                    // walk into B; the next pop sees 2 of 2, writes the root's files and ends.
                    if (lContext.CurrentDir.SubDirectories.Count > lContext.NextSubDirIndex)
                    {
                        var lNestedDirContext = new CreationContext();
                        lNestedDirContext.CurrentDir = lContext.CurrentDir.SubDirectories[lContext.NextSubDirIndex];
                        lNestedDirContext.InPackageConsolidatedPath = lContext.InPackageConsolidatedPath + @"\" +
                                                                      lNestedDirContext.CurrentDir.NameInPackage;
                        lNestedDirContext.NextSubDirIndex = 0;

                        lContext.NextSubDirIndex++;
                        lContextStack.Push(lContext);
                        lContext = lNestedDirContext;
                    }
                    else
                    {

                        foreach (var lCurrentDirFile in lContext.CurrentDir.Files)
                        {
                            // Only the source file's name is used, so two files with the same name
                            // in one directory map to the same part URI, and CreatePart rejects
                            // the second.
                            var lUri = PackUriHelper.CreatePartUri(new Uri(lContext.InPackageConsolidatedPath + @"\" + Path.GetFileName(lCurrentDirFile), 
                                                                                                      UriKind.Relative));
                            // Every part is labelled text/plain with maximum compression, whatever
                            // its content.
                            var lPackagePart = lPackage.CreatePart(lUri, "text/plain", CompressionOption.Maximum);
                            using (var lOutStream = lPackagePart.GetStream())
                            {
                                using (var lInStream = new FileStream(lCurrentDirFile, FileMode.Open, FileAccess.Read))
                                {
                                    CopyStream(lInStream, lOutStream);
                                }
                            }
                        }


                        // An empty stack means the files just written were the root's, so the walk
                        // is complete.
                        if (lContextStack.Count == 0)
                        {
                            break;
                        }

                        lContext = lContextStack.Pop();
                    }

                } while (true);
            }
        }

        /// <summary>
        /// Copies in fixed-size chunks until Read returns 0, writing only the bytes actually read.
        /// </summary>
        private static void CopyStream(Stream source, Stream target)
        {
            const int bufSize = 16534;
            byte[] buf = new byte[bufSize];
            int bytesRead = 0;
            while ((bytesRead = source.Read(buf, 0, bufSize)) > 0)
                target.Write(buf, 0, bytesRead);
        }
    }
}
