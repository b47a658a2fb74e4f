// Stand-in for the maker's Common.Utility, which can't be had here: only the members that the Light module calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Common.Utility
{
    public static class MessageDialog
    {
        public static void Show(string message)
        {
            MessageBox.Show(message);
        }
    }

    public class CsvRow : List<string>
    {
    }

    public class CsvFileReader : IDisposable
    {
        private StreamReader _reader;

        public CsvFileReader(string path, Encoding encoding)
        {
            _reader = new StreamReader(path, encoding);
        }

        /// <summary>
        /// Fills the row with the next line's cells; false at the end of the file.
        /// </summary>
        public bool ReadRow(CsvRow row)
        {
            string line = _reader.ReadLine();
            if (line == null)
            {
                return false;
            }
            row.Clear();
            row.AddRange(line.Split(','));
            return true;
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }

    public static class GlobalFunction
    {
        /// <summary>
        /// The text in the program's language: the stand-in keeps the text, formatted with paras where some are given.
        /// </summary>
        public static string GetLanguageText(string text, params object[] paras)
        {
            return paras != null && paras.Length > 0 ? string.Format(text, paras) : text;
        }
    }
}
