// SubmitServer: stands in for the server that receives the settings files SMC View backs up
// (Ctrl+` -> FolderUploader -> SubmitToForm). It is no part of the product. It listens on
// 127.0.0.1 and stores every file part of a multipart/form-data POST in a folder.
//
//   mono SubmitServer.exe PORT FOLDER
//
// The first line of stdout is "listening http://127.0.0.1:PORT/". Each stored file is named
// yyyyMMdd-HHmmss-fff_<filename sent>; the answer is 200 when at least one file was stored,
// 400 otherwise.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace SubmitServer
{
    class Program
    {
        static void Main(string[] args)
        {
            var port = int.Parse(args[0]);
            var folder = args[1];
            Directory.CreateDirectory(folder);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("listening http://127.0.0.1:" + port + "/");
            while (true)
            {
                var context = listener.GetContext();
                var stored = 0;
                try
                {
                    if (context.Request.HttpMethod == "POST")
                        stored = Store(context.Request, folder);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("error " + ex.Message);
                }
                context.Response.StatusCode = stored > 0 ? 200 : 400;
                var answer = Encoding.UTF8.GetBytes(stored > 0 ? "OK" : "no file");
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Splits the body at the boundary and writes each part that names a filename.
        /// </summary>
        static int Store(HttpListenerRequest request, string folder)
        {
            var contentType = request.ContentType ?? "";
            var at = contentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (at < 0) return 0;
            var boundary = Encoding.ASCII.GetBytes("--" + contentType.Substring(at + 9).Trim('"'));
            byte[] body;
            using (var ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }

            var stored = 0;
            var start = IndexOf(body, boundary, 0);
            while (start >= 0)
            {
                var partStart = start + boundary.Length + 2; // past the boundary and its CRLF
                var next = IndexOf(body, boundary, partStart);
                if (next < 0) break;
                var headEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), partStart);
                if (headEnd > 0 && headEnd < next)
                {
                    var head = Encoding.UTF8.GetString(body, partStart, headEnd - partStart);
                    var name = FileName(head);
                    if (name != null)
                    {
                        var dataStart = headEnd + 4;
                        var dataLength = next - 2 - dataStart; // the CRLF before the boundary
                        var path = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "_" + name);
                        using (var file = File.Create(path))
                            file.Write(body, dataStart, dataLength);
                        Console.WriteLine("stored " + path + " " + dataLength + " bytes");
                        stored++;
                    }
                }
                start = next;
            }
            return stored;
        }

        static string FileName(string head)
        {
            var at = head.IndexOf("filename=\"", StringComparison.OrdinalIgnoreCase);
            if (at < 0) return null;
            var end = head.IndexOf('"', at + 10);
            var name = Path.GetFileName(head.Substring(at + 10, end - at - 10));
            return name.Length == 0 ? "upload" : name;
        }

        static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (var i = from; i <= data.Length - pattern.Length; i++)
            {
                var j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }
    }
}
