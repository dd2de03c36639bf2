using System;
using System.IO;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Хранилище собранных данных: папка BAZE рядом с программой, в ней папка на каждую ССДУ
    /// (по заводскому номеру) с разделами Current, Day и Month
    /// </summary>
    public class QBazeManager
    {
        private string bazeDir = Path.Combine(Application.StartupPath, "BAZE");

        public string[] GetListSnSSDU()
        {
            if (!Directory.Exists(bazeDir)) return new string[0];
            string[] sn = Directory.GetDirectories(bazeDir);
            for (int i = 0; i < sn.Length; i++) sn[i] = Path.GetFileName(sn[i]);
            Array.Sort(sn);
            return sn;
        }

        /// <summary>
        /// Папка ССДУ; создается вместе с разделами, если ее еще нет
        /// </summary>
        public string GetSSDUDir(string sn)
        {
            string dir = Path.Combine(bazeDir, sn);
            foreach (string section in new string[] { "Current", "Day", "Month" })
            {
                Directory.CreateDirectory(Path.Combine(dir, section));
            }
            return dir;
        }

        /// <summary>
        /// Отчеты раздела, от старого к новому (имя файла - его время, yyyyMMdd_HHmmss)
        /// </summary>
        public string[] GetFileFromSSDU(string sn, string section)
        {
            string[] files = Directory.GetFiles(Path.Combine(GetSSDUDir(sn), section));
            Array.Sort(files, StringComparer.Ordinal);
            return files;
        }

        public void AddFileToSSDU(string sn, string section, string file, DateTime dt)
        {
            string name = dt.ToString("yyyyMMdd_HHmmss") + Path.GetExtension(file);
            File.Copy(file, Path.Combine(Path.Combine(GetSSDUDir(sn), section), name), true);
        }
    }
}
