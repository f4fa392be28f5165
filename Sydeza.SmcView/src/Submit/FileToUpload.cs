/*
 * Describes a file to upload by its location, content type and parameter name, with two ways to
 * supply its bytes: FileToUpload opens the file at that location each time FileAsStream is read,
 * while StreamToUpload returns the stream given to its constructor.
 */
using System.IO;

namespace Sydeza.SmcView.Submit
{
  internal class FileToUploadBase : IFileToUpload
  {
    protected readonly string contentType;
    protected readonly string parameterName;
    protected readonly string fileLocation;

    public string FileLocation
    {
      get { return fileLocation; }
    }

    public string ContentType
    {
      get { return contentType; }
    }

    public string ParameterName
    {
      get { return parameterName; }
    }

    public FileToUploadBase(string fileLocation, string contentType, string parameterName)
    {
      this.fileLocation = fileLocation;
      this.contentType = contentType;
      this.parameterName = parameterName;
    }


    /// <summary>
    /// In the base class this is a plain settable property, which stays null until something
    /// assigns it.
    /// </summary>
    public virtual Stream FileAsStream { get; set; }
  }

  internal class FileToUpload : FileToUploadBase
  {
    public FileToUpload(string fileLocation, string contentType, string parameterName)
      : base(fileLocation, contentType, parameterName) {}

    public override Stream FileAsStream
    {
      get
      {
        // Each get opens a new read-only FileStream, so every caller must dispose what it
        // receives; a missing file throws here rather than at construction.
        var fileStream = new FileStream(fileLocation, FileMode.Open, FileAccess.Read);
        return fileStream;
      }
    }
  }

  internal class StreamToUpload : FileToUploadBase
  {
    private readonly Stream fileData;

    public StreamToUpload(Stream fileData, string fileLocation, string contentType, string parameterName)
      : base(fileLocation, contentType, parameterName)
    {
      this.fileData = fileData;
    }

    public override Stream FileAsStream
    {
      get { return fileData; }
    }
  }
}
