/*
 * The program's folder is Application.StartupPath, which under the test runner is the test host's
 * folder: this puts the files that the program ships beside it there, and removes them afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Tests
{
    public class ProgramFolder : IDisposable
    {
        private readonly List<string> m_Made = new List<string>();

        public ProgramFolder()
        {
            foreach (string name in new[] { "Comb_zh-CN.xml", "Comb_en-US.xml" })
                Place(name, File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name)));
        }

        public string Place(string name, byte[] content)
        {
            string path = Path.Combine(Application.StartupPath, name);
            if (!File.Exists(path)) m_Made.Add(path);
            File.WriteAllBytes(path, content);
            return path;
        }

        public void Dispose()
        {
            m_Made.ForEach(File.Delete);
        }
    }
}
