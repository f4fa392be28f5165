using System;
using System.IO;
using System.Net;
using System.Text;
using Sydeza.SelvoVel;
using Sydeza.SmcView.Properties;
using CommonUtils;

namespace Sydeza.SmcView.Submit
{
  /// <summary>
  /// Posts a settings file as a multipart form upload to the address in the SubmitUrl setting.
  /// </summary>
  internal class SubmitToForm
  {
    /// <summary>
    /// True once the server has accepted the file; any failure, including no answer within
    /// SendTimeOutms, gives false.
    /// </summary>
    public bool SettingsUpload(ISMCSettings settings)
    {
      ISMCFileAccess fileAccess = new SMCFileAccess();
      using (var stream = fileAccess.ProvideStreamFrom(settings))
      {
        IFileToUpload file = new StreamToUpload(stream, Path.GetFileName(settings.FileLocation), "text/xml", "file");
        try
        {
          Upload(file);
          return true;
        }
        catch (Exception ex) when (ex is WebException || ex is IOException)
        {
          ErrorLogging.Write("SettingsUpload {0}", ex.Message);
          return false;
        }
      }
    }

    private void Upload(IFileToUpload file)
    {
      var boundary = "----" + Guid.NewGuid().ToString("N");
      var request = (HttpWebRequest)WebRequest.Create(Settings.Default.SubmitUrl);
      request.Method = "POST";
      request.ContentType = "multipart/form-data; boundary=" + boundary;
      request.Timeout = Settings.Default.SendTimeOutms;
      request.ReadWriteTimeout = Settings.Default.SendTimeOutms;

      var head = Encoding.UTF8.GetBytes("--" + boundary + "\r\n" +
        "Content-Disposition: form-data; name=\"" + file.ParameterName + "\"; filename=\"" + file.FileLocation + "\"\r\n" +
        "Content-Type: " + file.ContentType + "\r\n\r\n");
      var tail = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
      using (var requestStream = request.GetRequestStream())
      {
        requestStream.Write(head, 0, head.Length);
        file.FileAsStream.CopyTo(requestStream);
        requestStream.Write(tail, 0, tail.Length);
      }
      // GetResponse throws a WebException for an answer other than success.
      using (request.GetResponse())
      {
      }
    }
  }
}
