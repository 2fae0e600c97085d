/*
 * Static helpers that read or write a whole text file as UTF-8. Exceptions from the read or write
 * call are logged with Debug.Log and are not rethrown.
 */
using System.IO;
using System.Text;
using UnityEngine;

// 文件读写类

public static class FileTools
{
    public static string ReadJson(string path)
    {

        if (!File.Exists(path))
        {
            Debug.Log("没找到");
            // A missing file and a failed read both return string.Empty, so callers cannot tell
            // either case from an empty file.
            return string.Empty;
        }

        string json = string.Empty;
        StreamReader sr = new StreamReader(path, System.Text.Encoding.UTF8);
        try
        {
            json = sr.ReadToEnd();
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.ToString());
        }

        sr.Close();
        return json;
    }


    public static void WriteJson(string path, string json)
    {
        if (!File.Exists(path))
        {
            FileStream fs = File.Create(path);
            fs.Close();
        }

        // With append set to false, any existing content is truncated, so the file ends up holding
        // only json.
        StreamWriter sw = new StreamWriter(path, false, System.Text.Encoding.UTF8);

        try
        {
            sw.Write(json);
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.ToString());
        }

        sw.Close();
    }
}
