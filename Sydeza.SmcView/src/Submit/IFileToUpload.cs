/*
 * Describes one file to upload: content type, data stream, location and parameter name.
 */
using System.IO;

namespace Sydeza.SmcView.Submit
{
    interface IFileToUpload
    {
        string ContentType { get; }
        Stream FileAsStream { get; }
        string FileLocation { get; }
        string ParameterName { get; }
    }
}
