/*
 * Loads a JSON file from the application's base directory into a dictionary of JsonData keyed by
 * string. ShareFileExists must run first; until then, and whenever loading fails, ShareData
 * returns null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace QuameTia
{
    class FileHelper
    {
        public Dictionary<string, JsonData> ShareData
        {
            get { return shareData; }
        }

        public void ShareFileExists()
        {
            // A missing file, an unreadable file and bad JSON all end with a null dictionary, so
            // callers cannot tell them apart.
            if (File.Exists(ShareFilePath))
            {
                try
                {
                    string json = File.ReadAllText(ShareFilePath);
                    shareData = JsonConvert.DeserializeObject<Dictionary<string, JsonData>>(json);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    shareData = null;
                }
            }
            else
            {
                shareData = null;
            }
        }

        /// <summary>
        /// Built with a literal backslash, so the path has Windows-style separators.
        /// </summary>
        string ShareFilePath = AppDomain.CurrentDomain.BaseDirectory + "\\PcIDKey.dat";
        Dictionary<string,JsonData> shareData = null;
    }
}
