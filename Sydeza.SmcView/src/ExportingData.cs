/*
 * Defines enums for an export format and for a file action.
 */
namespace Sydeza.SmcView
{
  public enum ExportType { Excel, Html}

  public enum FileAction { open, upload}
}
