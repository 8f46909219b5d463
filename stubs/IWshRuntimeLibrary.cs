// Stand-in for Windows Script Host's COM library IWshRuntimeLibrary, which this host hasn't got:
// only the members the installer calls. A "shortcut" is a small text file holding its four values.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }

        private class WshShortcut : IWshShortcut
        {
            private readonly string fullName;

            public WshShortcut(string pathLink)
            {
                fullName = pathLink;
            }

            public string TargetPath { get; set; }
            public string WorkingDirectory { get; set; }
            public string Description { get; set; }
            public string IconLocation { get; set; }

            public void Save()
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fullName));
                File.WriteAllLines(fullName, new[] { TargetPath, WorkingDirectory, Description, IconLocation });
            }
        }
    }
}
