/*
 * Reads and writes JSON configuration text as whole UTF-8 files, opened with shared read and write
 * access.
 */
using System;
using System.Text;
using System.IO;
using CyvoZo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PririRa
{
    class configOperator
    {
        /// <summary>
        /// FileMode.Create truncates an existing file or makes a new one, so the old contents are
        /// gone before writing starts; WriteLine also adds a line break after the text.
        /// </summary>
        public static void WriteJsonFile(string path, string jsonConents)
        {
            //读写文件(读写方式)
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
            {

                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    //开始写入
                    try
                    {
                        sw.WriteLine(jsonConents);
                    }
                    catch (Exception exc)
                    {
                        // Only errors from the write itself reach this handler and are passed to
                        // bcs.appShowMessage; a failure while opening the file propagates to the
                        // caller.
                        bcs.appShowMessage(exc.Message, 1);
                        return;
                    }
                }
            }
        }
        public static string GetJsonFile(string filepath)
        {
            // OpenOrCreate turns a missing file into a new empty one, so the result is an empty
            // string instead of an exception.
            string jsonContents = string.Empty;

            //读写文件(读写方式)
            using (FileStream fs = new FileStream(filepath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {

                using (StreamReader sw = new StreamReader(fs, Encoding.UTF8))
                {
                    jsonContents = sw.ReadToEnd().ToString();
                }
            }

            return jsonContents;
        }
    }
}
