/*
 * Downloads a URL's whole response body in a blocking call and writes it to a local path, creating
 * the parent folder first. Any failure is logged and returned as false.
 */
using System;
using System.IO;
using System.Net.Http;
using UnityEngine;

/// <summary>
/// 同步下载：把 url 的内容存到 localPath，成功返回 true。HttpClient 按环境变量 http_proxy 走代理。
/// </summary>
public class DownLoadManager
{
    /// <summary>
    /// One client is shared by all instances and calls rather than created for each download.
    /// </summary>
    private static readonly HttpClient _client = new HttpClient();

    public bool LoadFile(string url, string localPath)
    {
        try
        {
            // GetResult blocks the caller until the whole body is in memory, and a failed request
            // throws into the catch below.
            byte[] data = _client.GetByteArrayAsync(url).GetAwaiter().GetResult();
            string dir = Path.GetDirectoryName(localPath);
            // An empty directory part, as for a bare file name, skips folder creation and writes
            // beside the working directory.
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllBytes(localPath, data);
            return true;
        }
        catch (Exception ex)
        {
            Debug.LogError("DownLoad " + url + " : " + ex.Message);
            return false;
        }
    }
}
