using System;
using System.ComponentModel;
using System.IO;

namespace norneto
{
    public class CopyFiles
    {

        /// <summary>
        /// Copies the whole tree recursively, subfolders first, and overwrites files already at the
        /// destination.
        /// </summary>
        public static void CopyFile(string varFromDirectory, string varToDirectory)  //varFromDirectory 源  varToDirectory目的
        {
            //This method copies all the files and subdirectories in the directory
            //whose path is specified in varFromDirectory to the directory
            //whose path is specified in varToDirectory.
            System.IO.Directory.CreateDirectory(varToDirectory);
            // The destination is created even when the source is missing, so the target folder
            // always exists afterwards.
            if (!System.IO.Directory.Exists(varFromDirectory)) return;


            string[] directories = System.IO.Directory.GetDirectories(varFromDirectory);
            if (directories.Length > 0)
            {
                foreach (string d in directories)
                {
                    CopyFile(d, Path.Combine(varToDirectory, Path.GetFileName(d)));
                }
            }
            string[] files = System.IO.Directory.GetFiles(varFromDirectory);
            if (files.Length > 0)
            {
                foreach (string s in files)
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(Path.Combine(varToDirectory, Path.GetFileName(s)));
                    // File.Copy with overwrite fails on a read-only target, so that attribute is
                    // cleared first.
                    if (fileInfo.Exists && fileInfo.Attributes.ToString().IndexOf("ReadOnly") != -1)
                    {
                        fileInfo.Attributes = FileAttributes.Normal;
                    }
                    System.IO.File.Copy(s, Path.Combine(varToDirectory, Path.GetFileName(s)), true);
                }
            }

        }
    }
}
