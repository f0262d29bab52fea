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
            string path = Remove(name);
            File.WriteAllBytes(path, content);
            return path;
        }

        /// <summary>
        /// Deletes the file now, and whatever stands under its name at the end.
        /// </summary>
        public string Remove(string name)
        {
            string path = Path.Combine(Application.StartupPath, name);
            File.Delete(path);
            m_Made.Add(path);
            return path;
        }

        public void Dispose()
        {
            m_Made.ForEach(File.Delete);
        }
    }
}
