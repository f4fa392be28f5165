namespace Sydeza.SmcView
{
    /// <summary>
    /// use to create a single instance of a process.
    /// </summary>
    public interface ISingleInstance
    {
        /// <summary>
        /// Receives the command line of a second launch so the running instance can handle it.
        /// </summary>
        string ProcessArguments(string[] args);
      
    }
}
