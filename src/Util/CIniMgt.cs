/*
 * The constructor parses the file once into a dictionary keyed by "section.key", and every getter
 * reads that dictionary, falling back to its own default. Integer settings that are missing or not
 * numeric also get the default, and the boolean settings are integers compared with zero. Changes
 * to the file take effect only when a new instance is created.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ObstacleDetection.Util
{
    /// <summary>
    /// Settings read once from config.ini in the working directory: [section] headers and
    /// key=value lines; a missing file or key gives the default.
    /// </summary>
    public class CIniMgt : CSingleInstance<CIniMgt>
    {
        public const string m_strFileName = "config.ini";
        /// <summary>
        /// Case-insensitive keys, so "[system]" with "udpport=1" is found as System.UdpPort.
        /// </summary>
        private Dictionary<string, string> m_dicValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public CIniMgt()
        {
            // With no file the dictionary stays empty and every getter returns its default.
            if (!File.Exists(m_strFileName))
            {
                return;
            }
            // Keys that come before any header are stored with an empty section, e.g. ".UdpPort",
            // which no getter reads.
            string strSection = "";
            foreach (string strRaw in File.ReadAllLines(m_strFileName))
            {
                string strLine = strRaw.Trim();
                // Only whole lines starting with ';' or '#' are comments; text after a value is
                // kept as part of it.
                if (strLine.Length == 0 || strLine.StartsWith(";") || strLine.StartsWith("#"))
                {
                    continue;
                }
                if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                {
                    // Spaces inside the brackets are trimmed: "[ Video ]" becomes "Video".
                    strSection = strLine.Substring(1, strLine.Length - 2).Trim();
                    continue;
                }
                int iPos = strLine.IndexOf('=');
                // Lines without '=' or starting with '=' are skipped. The split is at the first
                // '=', so "a=b=c" stores "b=c" under a, and a repeated key keeps the last value.
                if (iPos > 0)
                {
                    m_dicValues[strSection + "." + strLine.Substring(0, iPos).Trim()] = strLine.Substring(iPos + 1).Trim();
                }
            }
        }

        private string GetValue(string strSection, string strKey, string strDefault)
        {
            string strValue;
            return m_dicValues.TryGetValue(strSection + "." + strKey, out strValue) ? strValue : strDefault;
        }

        private int GetInt(string strSection, string strKey, int iDefault)
        {
            int iValue;
            // An empty, non-numeric or out-of-range value gives the default: "UdpPort=abc" yields
            // 8600.
            return int.TryParse(GetValue(strSection, strKey, ""), out iValue) ? iValue : iDefault;
        }

        public int GetUdpPort() { return GetInt("System", "UdpPort", 8600); }
        public int GetHeartInterval() { return GetInt("System", "HeartInterval", 4000); }
        /// <summary>
        /// Any non-zero value, negative ones included, enables logging.
        /// </summary>
        public bool GetLogEnable() { return GetInt("System", "LogEnable", 0) != 0; }
        public int GetSystemScale() { return GetInt("System", "SystemScale", 1); }
        public string GetMasterIP() { return GetValue("System", "MasterIP", "192.168.0.20"); }
        public string GetPowerIP() { return GetValue("System", "PowerIP", "192.168.0.30"); }

        public string[] GetVlcParams()
        {
            // Split on spaces with empty parts dropped, so repeated spaces collapse and an unset
            // value gives an empty array; an argument that itself contains a space is split too.
            return GetValue("Video", "VlcParams", "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }
        public bool GetPlayDemo() { return GetInt("Video", "PlayDemo", 0) != 0; }
        public string GetVideoPort() { return GetValue("Video", "VideoPort", "554"); }
        public string GetDemoUrl() { return GetValue("Video", "DemoUrl", ""); }

        /// <summary>
        /// Each FTP section has the same four keys, and every one of them defaults to an empty
        /// string.
        /// </summary>
        public string GetRandarFtpIP() { return GetValue("RandarFtp", "IP", ""); }
        public string GetRandarFtpPath() { return GetValue("RandarFtp", "Path", ""); }
        public string GetRandarFtpUsername() { return GetValue("RandarFtp", "Username", ""); }
        public string GetRandarFtpPassword() { return GetValue("RandarFtp", "Password", ""); }

        public string GetGuidenceFtpIP() { return GetValue("GuidenceFtp", "IP", ""); }
        public string GetGuidenceFtpPath() { return GetValue("GuidenceFtp", "Path", ""); }
        public string GetGuidenceFtpUsername() { return GetValue("GuidenceFtp", "Username", ""); }
        public string GetGuidenceFtpPassword() { return GetValue("GuidenceFtp", "Password", ""); }

        public string GetLocationFtpIP() { return GetValue("LocationFtp", "IP", ""); }
        public string GetLocationFtpPath() { return GetValue("LocationFtp", "Path", ""); }
        public string GetLocationFtpUsername() { return GetValue("LocationFtp", "Username", ""); }
        public string GetLocationFtpPassword() { return GetValue("LocationFtp", "Password", ""); }

        public string GetStm32FtpIP() { return GetValue("Stm32Ftp", "IP", ""); }
        public string GetStm32FtpPath() { return GetValue("Stm32Ftp", "Path", ""); }
        public string GetStm32FtpUsername() { return GetValue("Stm32Ftp", "Username", ""); }
        public string GetStm32FtpPassword() { return GetValue("Stm32Ftp", "Password", ""); }
    }
}
