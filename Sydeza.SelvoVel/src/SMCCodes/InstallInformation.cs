using System.Collections.Generic;
using System.Globalization;


namespace Sydeza.SelvoVel.SMCCodes
{
	//the extra info for an engineer to fill in
	//when defining a job
	public class InstallInformation
	{
		//DO NOT USE SPACES IN THEM - TOO MANY
		//STRINGFORMATS DONE WITH spaces
		public const string SANumber = "InstNotesSANumber";
		public const string CustomerName = "InstNotesCustomerName";	
		public const string DoorHeight = "InstNotesDoorHeight";
		public const string DoorWidth = "InstNotesDoorWidth";
		public const string DoorThickness = "InstNotesDoorThickness";
		public const string DoorLearntSize = "InstNotesDoorLearntSize";
		public const string StudSize = "InstNotesStudSize";
		public const string DoorHanding = "InstNotesDoorHanding";
		public const string DoorType = "InstNotesDoorType";
		public const string DoorLocation = "InstNotesDoorLocation";
		public const string GearBoxType = "InstNotesGearBoxType";
		public const string GearBoxSN = "InstNotesGearBoxSN";
		public const string SMCSerialNumber = "InstNotesSMCSerialNumber";
		public const string PSUSerialNumber = "InstNotesPSUSerialNumber";
		public const string PSUFirmware = "InstNotesPSUFirmware";
		public const string ConfigFileName = "InstNotesConfigFileName";
		public const string JobName = "InstNotesJobName";
		public const string SiteAddress = "InstNotesSiteAddress";
		public const string SiteAddress1 = "InstNotesSiteAddress1";
		public const string Suburb = "InstNotesSuburb";
		public const string City = "InstNotesCity";
		public const string Country = "InstNotesCountry";
		public const string ContactPerson = "InstNotesContactPerson";
		public const string ContactPhone = "InstNotesContactPhone";
		public const string CommisionedBy = "InstNotesCommisionedBy";
		public const string CommisionedDateTimeStr = "InstNotesCommisionedDateTimeStr";
		public const string ServicedBy = "InstNotesServicedBy";
		public const string ServicedDate = "InstNotesServicedDate";
		public const string LockMode1 = "InstNotesLockMode1";
		public const string LockMode2 = "InstNotesLockMode2";
		public const string LockMode3 = "InstNotesLockMode3";
		
		/// <summary>
		/// These are indexes for InstNoteKey, not key strings, and must stay equal to the
		/// ServicedBy and ServicedDate cases in InstNoteKey.
		/// </summary>
		public static IEnumerable<int> ServiceInfo //these two are special special - they get special special don't-save treatment (in computer)
		{
			get
			{
				yield return 27; // ServicedBy
				yield return 28; // Serviced Date

			}
		}

		/// <summary>
		/// These must stay equal to the CommisionedBy and CommisionedDateTimeStr cases in
		/// InstNoteKey.
		/// </summary>
		public static IEnumerable<int> CommissionInfo //these two are special special - they get special special don't-save treatment (in computer)
		{
			get
			{
				yield return 24; // CommisionedBy
				yield return 25; // CommisionedDateTimeStr
			}
		}

		/// <summary>
		/// This is the key that indicates the strings added on the fly
		/// to get them in on the reports.
		/// </summary>
		public static string InstNoteKey ( int n )
		{
			// Unnamed indexes, such as 26 and 29 to 60, fall through to the default and get a
			// generic key, for example 40 gives "InstNotesString40". Giving one of them a name
			// changes its stored key.
			switch ( n )
			{
				case 0: return SANumber;
				case 1: return CustomerName;
				case 2: return DoorHeight;
				case 3: return DoorWidth;
				case 4: return DoorThickness;
				case 5: return DoorLearntSize;
				case 6: return StudSize;
				case 7: return DoorHanding;
				case 8: return DoorType;
				case 9: return DoorLocation;
				case 10: return GearBoxType;
				case 11: return GearBoxSN;
				case 12: return SMCSerialNumber;
				case 13: return PSUSerialNumber;			
				case 14: return PSUFirmware;			
				case 15: return ConfigFileName;
				// Cases 61 to 63 sit at the top of the 0 to 63 range, so NForInstNotesString can
				// still find them, since its scan stops at 63.
				case 61: return LockMode1;
				case 62: return LockMode2;
				case 63: return LockMode3;

				case 16: return JobName;
				case 17: return SiteAddress;
				case 18: return SiteAddress1;
				case 19: return Suburb;
				case 20: return City;
				case 21: return Country;
				case 22: return ContactPerson;
				case 23: return ContactPhone;
				case 24: return CommisionedBy;
				case 25: return CommisionedDateTimeStr;
				case 27: return ServicedBy;
				case 28: return ServicedDate;



				default: break;
			}
			// The invariant culture keeps the number formatting fixed, so the key is the same on
			// every machine.
			return string.Format( CultureInfo.InvariantCulture, "InstNotesString{0}", n );
		}

		public static int NForInstNotesString ( string inKey )
		{
			int ret = 0;
			// Only indexes 0 to 63 are searched, so a generic key above 63, such as
			// "InstNotesString70", returns -1 even though InstNoteKey(70) produces it.
			for ( ret = 0 ; ret < 64 ; ret++ )
				if ( InstNoteKey( ret ) == inKey ) return ret;
			// -1 means the key is not an install note key. A null key also gets -1, because no key
			// built here is null.
			return -1; //indicater
		}
	}
}
