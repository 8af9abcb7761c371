/*
 * Tests scandir end to end by running its entry point on a fresh temporary tree and comparing the
 * output file's lines for each mode word.
 */
using Xunit;

namespace scandir.Tests
{
    public class ProgramTests
    {
        // Runs scandir's own Main on DIR holding a.txt and sub/ (with sub/inner.txt and sub/deep/),
        // checks that the console shows what OUT holds and returns OUT's lines.
        static string[] Run(params string[] mode)
        {
            var dir = Directory.CreateTempSubdirectory().FullName;
            // The output file sits beside the scanned folder, not inside it, so it cannot appear
            // in the listing.
            var output = dir + ".txt";
            Directory.CreateDirectory(dir + "/sub/deep");
            File.WriteAllText(dir + "/a.txt", "");
            File.WriteAllText(dir + "/sub/inner.txt", "");
            var console = new StringWriter();
            Console.SetOut(console);
            var main = System.Reflection.Assembly.Load("scandir").EntryPoint!;
            // Main receives the folder, the output path, then any mode words.
            main.Invoke(null, new object[] { new[] { dir, output }.Concat(mode).ToArray() });
            Assert.Equal(File.ReadAllText(output), console.ToString());
            var lines = File.ReadAllLines(output);
            Directory.Delete(dir, true);
            File.Delete(output);
            return lines;
        }

        [Fact]
        public void ListFiles()
        {
            // Giving no mode is expected to match "files", and the absence of sub/inner.txt shows
            // that only the top level is listed.
            Assert.Equal(new[] { "a.txt" }, Run());
            Assert.Equal(new[] { "a.txt" }, Run("files"));
        }

        [Fact]
        public void ListFolders() => Assert.Equal(new[] { "sub" }, Run("directories"));

        [Fact]
        public void ListBoth() => Assert.Equal(new[] { "a.txt", "sub" }, Run("all"));

        [Fact]
        public void ModeThatMatchesNoCaseLeavesOutEmpty() => Assert.Empty(Run("folders"));
    }
}
