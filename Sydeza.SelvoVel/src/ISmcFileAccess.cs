using System.Collections.Generic;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;
using System.IO;
namespace Sydeza.SelvoVel
{
	/// <summary>
	/// Every read fills a settings object passed in rather than returning a new one.
	/// WriteBackupToLocation is the write whose file cannot be loaded back.
	/// </summary>
	public interface ISMCFileAccess
	{
		// do the main file loading
		void ReadFromLocation(ISMCSettings settings, string fileLocation);
		// go read directly from file text, used for example http
		void ReadFromString(ISMCSettings settings, string fileContents);
		//  what it says
		void WriteToLocation(ISMCSettings settings, string fileLocation);
		// write to a file that cannot be loaded    
		void WriteBackupToLocation(ISMCSettings settings, string fileLocation);
		/// <summary>
		/// XML string
		/// </summary>
		/// <param name="settings"></param>
		/// <returns></returns>
		string ProvideXMLStringFrom(ISMCSettings settings);
		/// <summary>
		/// Stream provided
		/// </summary>
		/// <param name="setings"></param>
		/// <returns></returns>
		Stream ProvideStreamFrom (ISMCSettings setings); 
		/// <summary>
		/// Only lists the files in one directory; loading goes through ReadFromLocation.
		/// </summary>
		IList<FileInfo> GetListOfSmcFiles(DirectoryInfo directory);
	}
}
