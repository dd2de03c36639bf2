using System;

namespace SSDUUtil
{
    /// <summary>
    /// Хранилище собранных данных
    /// </summary>
    public class QBazeManager
    {
        public string[] GetListSnSSDU()
        {
            return new string[0];
        }

        public string GetSSDUDir(string sn)
        {
            return "";
        }

        public string[] GetFileFromSSDU(string sn, string section)
        {
            return new string[0];
        }

        public void AddFileToSSDU(string sn, string section, string file, DateTime dt)
        {
        }
    }
}
