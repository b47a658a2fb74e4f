// Stand-in for the maker's CommonLibrary, which can't be had here: only the members that the Light module calls.
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace CommonLibrary
{
    public class BaseUserControl : UserControl
    {
    }

    public static class DataUtil
    {
        public static int ParseInt(string text, int defaultValue = 0)
        {
            int value;
            return int.TryParse(text, out value) ? value : defaultValue;
        }

        public static double ParseDouble(string text, double defaultValue = 0)
        {
            double value;
            return double.TryParse(text, out value) ? value : defaultValue;
        }

        /// <summary>
        /// True where the key must be refused: digits and control keys pass, and for "Double" one decimal point.
        /// </summary>
        public static bool ControlKeyPress(string text, KeyPressEventArgs e, string dataType)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                return false;
            }
            return !(dataType == "Double" && e.KeyChar == '.' && !text.Contains("."));
        }
    }

    public static class UILogFile
    {
        private static object _lock = new object();

        private static string LogPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "UILog.txt"); }
        }

        public static void WriteLog(string message)
        {
            lock (_lock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LogPath));
                File.AppendAllText(LogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + message + Environment.NewLine);
            }
        }

        public static void WriteLog(Exception ex)
        {
            WriteLog(ex.ToString());
        }
    }

    public class SystemConfig
    {
        private static SystemConfig _instance = new SystemConfig();

        public static SystemConfig Instance
        {
            get { return _instance; }
        }

        public string StationCode
        {
            get { return ConfigurationManager.AppSettings["StationCode"] ?? ""; }
        }
    }

    public static class GlobeVariables
    {
        public static string SystemConfigPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemConfig") + Path.DirectorySeparatorChar; }
        }
    }

    public class AlarmWarningArgs : EventArgs
    {
        public bool IsStopInspect { get; set; }

        public string Message { get; set; }
    }
}
