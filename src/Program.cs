/*
 * Writes the names of the entries directly inside a directory to an output file, one per line, and
 * echoes each to the console. The directory and output path come from the first two arguments, and
 * an optional third selects files, directories or "all", with files as the default.
 */
using System;
using System.IO;
using System.Linq;

namespace scandir
{
    class Program
    {
        static void Main(string[] args)
        {
            // Fewer than two arguments throws here, before any output file exists.
            var input_dir = args[0];
            var output_file_path = args[1];

            // The file is created or truncated before the mode is checked, so an unrecognised mode
            // leaves it empty.
            using var fileWriter = new StreamWriter(output_file_path);

            if (args.Count() < 3) WriteFilesToFile(input_dir, fileWriter);
            else
            {
                switch(args[2])
                {
                case "files":
                    WriteFilesToFile(input_dir, fileWriter);
                    break;
                case "directories":
                    WriteDirectoriesToFile(input_dir, fileWriter);
                    break;
                // All files are listed first, then all directories.
                case "all":
                    WriteFilesToFile(input_dir, fileWriter);
                    WriteDirectoriesToFile(input_dir, fileWriter);
                    break;
                }
            }

            fileWriter.Flush();
            fileWriter.Close();
        }

        static void WriteFilesToFile(string root_dir, StreamWriter sw)
        {
            // Only the top level is read; subdirectories are not searched.
            var filePaths = Directory.GetFiles(root_dir); 
            foreach(var filePath in filePaths)
            {
                var fileName = Path.GetFileName(filePath);
                sw.WriteLine(fileName);
                Console.WriteLine(fileName);
            }
        }

        static void WriteDirectoriesToFile(string root_dir, StreamWriter sw)
        {
            var dirPaths = Directory.GetDirectories(root_dir);
            foreach(var dirPath in dirPaths)
            {
                // For a directory path this returns its last segment, e.g. "docs" from
                // "root/docs".
                var dirName = Path.GetFileName(dirPath);
                sw.WriteLine(dirName);
                Console.WriteLine(dirName);
            }
        }
    }
}
