/*
 * Saves and restores device settings as XML, either as a plain .smc file or as a .smcz zip archive
 * holding one settings.smc entry. Writing builds one XmlDocument through SettingsToXmlDoc: typed
 * key/value pairs go under ConfigData/DataList, and the three list properties are serialised with
 * XmlSerializer into sibling sections. Reading from a path, a zip entry, a stream or a string
 * funnels into readFromTextReader, which rebuilds each key through CreateDictionaryEntry and then
 * deserialises the three sections. After a load or save, LoadedSettings or SavedFile stamps the
 * settings with its full path and name and marks it saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Xml;


using System.Text;

using Ionic.Zip;
using CommonUtils;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel
{
    /// <summary>
    /// Handles save/restore of SMC configuration Simple.
    /// </summary>
    public class SMCFileAccessWithZip : ISMCFileAccess
    {
        /// <summary>
        /// Element names of the three serialised list sections; writer and reader share these
        /// names, so a file round-trips only while they stay equal.
        /// </summary>
        private const string STR_ContTwoData = "ContTwoData";
        private const string STR_InputEvents = "InputEvents";
        private const string STR_MotionData = "MotionData";
       

        #region ISMCFileAccess Members
        // Kludge
        private string _Extsmc = ".smc";
        /// <summary>
        /// Extension tests against these use exact, case-sensitive string equality, so a path
        /// ending in .SMC matches neither branch.
        /// </summary>
        private string _ExtSmcZip = ".smcz";

        /// <summary>
        /// Collects .smc files followed by .smcz files from the top level of the directory only; a
        /// null directory gives an empty list rather than an exception.
        /// </summary>
        public IList<FileInfo> GetListOfSmcFiles(DirectoryInfo directory)
        {
            var fileList = new List<FileInfo>();

            if (directory != null)
            {
                var unzipped = Directory.EnumerateFiles("" + directory.FullName, String.Format("*" + _Extsmc)).Select(dir => dir);
                foreach (string path in unzipped)
                    fileList.Add(new FileInfo(path));

                var zipped = Directory.EnumerateFiles("" + directory.FullName, String.Format("*" + _ExtSmcZip)).Select(dir => dir);
                foreach (string path in zipped)
                    fileList.Add(new FileInfo(path));
            }

            return fileList;
        }


        /// <summary>
        /// Read from File system. FileLocation is set only when the file held settings, so it stays
        /// empty for a file that is not a settings file.
        /// </summary>
        /// <param name="settings">The target device settings</param>
        /// <param name="fileLocation">The location on disk</param>
        public void ReadFromLocation(ISMCSettings settings, string fileLocation)
        {
            var fi = new FileInfo(fileLocation);
            {
                // A plain .smc path is parsed directly, and the settings are stamped with the path
                // only when readXML found a DataList.
                if (fi.Extension == _Extsmc)
                {
                    if (readXML(fileLocation, settings)) LoadedSettings(settings, fileLocation);
                }

                // For .smcz, every entry whose own name ends in .smc is read in turn into the same
                // settings object, and the zip path is recorded for each one that holds a
                // DataList.
                if (fi.Extension == _ExtSmcZip)
                    try
                    {
                        using (var zip1 = ZipFile.Read(fileLocation))
                        {
                            foreach (ZipEntry e in zip1)
                            {
                                var testFileInfo = new FileInfo(e.FileName);
                                if (testFileInfo.Extension == _Extsmc)
                                {
                                    using (var unZippedStream = new MemoryStream())
                                    {
                                        // unpack into a memorystream
                                        e.Extract(unZippedStream);
                                        // Extract leaves the position at the end of the written
                                        // data, so the stream is rewound before the XML reader
                                        // consumes it.
                                        unZippedStream.Seek(0, SeekOrigin.Begin);
                                        if (readXMLFromStream(unZippedStream, settings)) LoadedSettings(settings, fileLocation);
                                    }
                                } // end clause for testing if file within zip is smc

                            } // foreach file
                        } // using zip file
                    }
                    catch (ZipException zx)
                    {
                        // Only zip format errors are caught and logged here; exceptions of other
                        // types propagate to the caller.
                        ErrorLogging.Exception("Issue reading zip file;" , zx );
                    }
            }
        }

        #endregion ISMCFileAccess Members

        /// <summary>
        /// Read from File content
        /// </summary>
        /// <param name="settings">The target device settings</param>
        /// <param name="fileContents">this is not a location use the define</param>
        public void ReadFromString(ISMCSettings settings, string fileContents)
        {
            // The boolean result is not consulted, so LoadedSettings runs even when the string
            // held no DataList.
            readXMLFromString(fileContents, settings);
            // Passing "String" as the location makes FileLocation the full path of a file called
            // String in the current directory and the stored name "String".
            LoadedSettings(settings, "String");
        }


        private static void LoadedSettings(ISMCSettings settings, string fileLocation)
        {
            // Example: a location of C:\cfg\site.smcz stores the name "site" and a FileLocation of
            // C:\cfg\site.smcz.
            var loadedName = Path.GetFileNameWithoutExtension(fileLocation);
            settings.FileLocation = Path.GetFullPath(fileLocation);
            settings.setValue("InstNotesConfigFileName", new Metadata<string>(loadedName), UpdateReason.Loaded);
            settings.isSaved = true;
        }

        public void WriteToLocation(ISMCSettings settings, string fileLocation)
        {
            // A null path or null settings is only logged; nothing is written and no exception is
            // thrown.
            if ((fileLocation == null) || (settings == null))
                ErrorLogging.WriteLine("settings {0} file location {1}",settings,fileLocation);
            else
            {
                var testFile = new FileInfo(fileLocation);
                // For .smc, the settings are stamped as saved only if writeXML found the target
                // directory and returned true.
                if (testFile.Extension == _Extsmc)
                {
                    if (writeXML(settings, fileLocation)) SavedFile(settings, fileLocation);
                }

                if (testFile.Extension == _ExtSmcZip)
                {
                    // The XML is built in memory and put into a new archive whose single entry is
                    // always named settings.smc, whatever the target file is called.
                    using (var unZippedStream = new MemoryStream())
                    {
                        using (var zip = new ZipFile())
                        {
                            writeXML(settings, unZippedStream);
                            unZippedStream.Seek(0, SeekOrigin.Begin);
                            // add the file to the zip
                            var e = zip.AddEntry("settings" + _Extsmc, unZippedStream);
                            // Save runs while the memory stream is still open and rewound, because
                            // the entry's bytes are taken from that stream when the archive is
                            // written.
                            zip.Save(fileLocation);
                        }
                    }//using

                    // This branch has no directory check; if zip.Save throws, control never
                    // reaches this stamp.
                    SavedFile(settings, fileLocation);
                }
            }//else
        }

        private static void SavedFile(ISMCSettings settings, string fileLocation)
        {
            settings.FileLocation = Path.GetFullPath(fileLocation);
            // Local clock time of the save, whereas readXML sets FileModified from the file's last
            // write time.
            settings.FileModified = DateTime.Now;
            var loadedName = Path.GetFileNameWithoutExtension(fileLocation);
            settings.setValue("InstNotesConfigFileName", new Metadata<string>(loadedName), UpdateReason.saved);
            settings.isSaved = true;
        }

        public void WriteBackupToLocation(ISMCSettings settings, string fileLocation)
        {
            // Writes plain XML whatever the extension and leaves FileLocation, FileModified and
            // isSaved untouched, so the settings keep pointing at their main file.
            writeXML(settings, fileLocation);
        }

        /// <summary>
        /// Return the XML from the current setting
        /// to support multiple writing styles, this class is about reading/writing a file
        /// </summary>
        /// <returns></returns>
        public string ProvideXMLStringFrom(ISMCSettings settings)
        {
            // Indented output for display; because the writer targets a StringBuilder, the XML
            // declaration names UTF-16 as the encoding.
            var xws = new XmlWriterSettings();
            xws.Indent = true;
            var sb = new StringBuilder();
            using (XmlWriter xw = XmlWriter.Create(sb, xws))
            {
                var xmlDoc1 = new XmlDocument();
                SettingsToXmlDoc(settings, xmlDoc1);
                xmlDoc1.Save(xw);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Return the XML
        /// </summary>
        /// <returns></returns>
        public Stream ProvideStreamFrom(ISMCSettings settings)
        {
            var xws = new XmlWriterSettings();
            xws.Indent = false;
            // The XmlWriter does not close this MemoryStream when disposed, so it is rewound and
            // handed over; the caller owns it and must dispose it.
            var ms = new MemoryStream();
            using (XmlWriter xw = XmlWriter.Create(ms, xws))
            {
                var xmlDoc1 = new XmlDocument();
                SettingsToXmlDoc(settings, xmlDoc1);
                xmlDoc1.Save(xw);
            }
            ms.Position = 0;
            return ms;
        }

        #region writing methods

        private bool writeXML(ISMCSettings setts, string fileLocation)
        {
            bool success = false;

            // A bare file name gives an empty directory, which Directory.Exists reports as
            // missing, so nothing is written and false is returned.
            string target = Path.GetDirectoryName(fileLocation);
            if (Directory.Exists(target))
            {
                var xmlDoc1 = new XmlDocument();
                SettingsToXmlDoc(setts, xmlDoc1);
                try
                {
                    xmlDoc1.Save(fileLocation);
                }
                catch (XmlException xx)
                {
                    if (xx != null)
                    {
                        ErrorLogging.Exception("Save error {0}", xx);
                    }
                    // After logging, the exception is rethrown; false is returned only for a
                    // missing directory.
                    throw;
                }
                ErrorLogging.WriteLine("{0} XML File saved",fileLocation);
                success = true;
            }
            return success;
        }

        private bool writeXML(ISMCSettings setts, Stream fileLocation)
        {
            bool success = false;
            var xmlDoc1 = new XmlDocument();
            SettingsToXmlDoc(setts, xmlDoc1);
            try
            {
                xmlDoc1.Save(fileLocation);
            }
            catch (XmlException e)
            {
                if (e != null)
                {
                    ErrorLogging.Exception("Save error" + fileLocation, e);
                }
                throw;
            }
            // This overload returns true or throws; the log line shows the stream's type name, not
            // a path.
            ErrorLogging.WriteLine("{0} XML File saved",fileLocation);
            success = true;
            return success;
        }

        private static void SettingsToXmlDoc(ISMCSettings setts, XmlDocument xmlDoc)
        {
            XmlElement rootNode;

            // Each key becomes an element under DataList named after the key, with an ID attribute
            // holding the type name and the value as text; the three list sections follow as
            // siblings of DataList.
            rootNode = xmlDoc.CreateElement("ConfigData");
            xmlDoc.AppendChild(rootNode);

            XmlElement keyNode = xmlDoc.CreateElement("DataList");
            xmlDoc.DocumentElement.AppendChild(keyNode);

            var keys = (List<string>)setts.DataKeys();
            foreach (string key in keys)
            {
                string removeme = String.Format(CultureInfo.InvariantCulture, "{0}", key);
                // The stored type's full name, e.g. System.Int32, is both the switch selector here
                // and the ID attribute that CreateDictionaryEntry switches on when reading.
                string dtype = String.Format(CultureInfo.InvariantCulture, "{0}", setts.getValue(key).DataType.ToString());
                string val;
                switch (dtype)
                {
                    case "System.DateTime":
                        var lt = (DateTime)setts.getValue(key).Data;
                        // The round-trip "o" format keeps the DateTime kind and full precision,
                        // matching the RoundtripKind parse on reading.
                        val = "" + lt.ToString("o");
                        break;
                    case "System.String":
                        var tval = (string)setts.getValue(key).Data;
                        // Strings lose every character outside the Sanitise whitelist, so such a
                        // value is not read back unchanged.
                        tval = Sanitise(tval);
                        val = tval;
                        break;
                    default:
                        // Other types use invariant-culture text, e.g. an Int32 of 1234 is written
                        // as 1234 with no grouping separator.
                        val = String.Format(CultureInfo.InvariantCulture, "{0}", setts.getValue(key).Data.ToString());
                        break;
                }
                // The key is used as the element name, so it must be a valid XML name or
                // CreateElement throws.
                XmlElement newNode = xmlDoc.CreateElement(removeme);
                XmlText newText = xmlDoc.CreateTextNode(val);
                newNode.SetAttribute("ID", dtype);
                keyNode.AppendChild(newNode);
                newNode.AppendChild(newText);
            }

            // pass up a reference to which rootnode to attach these innerxml sections
            AddMotionPointData(setts, xmlDoc, rootNode);
            // Section order does not matter to the reader, which finds each section by name
            // anywhere in the document.
            AddContTwoData(setts, xmlDoc, rootNode);
            AddInutputEvents(setts, xmlDoc, rootNode);
            // at this point we've populated the xmldoc node 
        }

        /// <summary>
        /// Kludgy cleanup for strings to be written to file
        /// </summary>
        /// <param name="tmp"></param>
        /// <returns></returns>
        public static string Sanitise(string tmp)
        {
            // Removes every character not in the class (letters, digits, space and the listed
            // punctuation); e.g. "a<b>" becomes "ab".
            tmp = System.Text.RegularExpressions.Regex.Replace(tmp, @"[^a-zA-Z0-9\x7C\x2C\x2E\x20_\.\+\*\?\^\$\[\]\(\)\|\{\}\#\:\-\@\%\!]", "");  
            return tmp;
        }

        private static void AddInutputEvents(ISMCSettings sets, XmlDocument xmlDoc, XmlElement rootNode)
        {
            object tmp = sets.InputEvents as object;
            string inmethodsNodeOut = STR_InputEvents;
            AddSerialisableObjTo(xmlDoc, rootNode, tmp, inmethodsNodeOut);
        }

        // we add the section as a child of Node keynode//children
        private static void AddMotionPointData(ISMCSettings sets, XmlDocument xmlDoc, XmlElement rootNode)
        {
            object tmp = sets.MotionData as object;
            string inmethodsNodeOut = STR_MotionData;
            AddSerialisableObjTo(xmlDoc, rootNode, tmp, inmethodsNodeOut);
        }

        // we add the section as a child of Node keynode//children
        private static void AddContTwoData(ISMCSettings sets, XmlDocument xmlDoc, XmlElement rootNode)
        {
            object tmp = sets.ContTwoData as object;
            string inmethodsNodeOut = STR_ContTwoData;
            AddSerialisableObjTo(xmlDoc, rootNode, tmp, inmethodsNodeOut);
        }

        private static void AddSerialisableObjTo(XmlDocument xmlDoc, XmlElement rootNode, object tmp, string InputEventsNode)
        {
            // tmp must not be null, since GetType is called before the try.
            var ct = tmp.GetType();
            try
            {
                var xSerialiser = new System.Xml.Serialization.XmlSerializer(ct);
                var xInputEvents = new System.Xml.XmlDocument();
                  
                // Serialises into a scratch document through a writer that appends to it, so the
                // result can then be copied into the target document.
                using (System.Xml.XmlWriter sw = xInputEvents.CreateNavigator().AppendChild())
                {
                    xSerialiser.Serialize(sw, tmp);
                }
                XmlElement keyCIEs = xmlDoc.CreateElement(InputEventsNode);

                foreach (System.Xml.XmlNode node in xInputEvents.ChildNodes)
                {
                    // Nodes from the scratch document must be imported before they can be appended
                    // to a different XmlDocument.
                    var importednode = xmlDoc.ImportNode(node, true);
                    keyCIEs.AppendChild(importednode);
                }

                rootNode.AppendChild(keyCIEs);
            }
            catch (System.InvalidOperationException e)
            {
                // A type XmlSerializer cannot handle is logged and its section left out, so a
                // later read yields an empty list for it.
                ErrorLogging.Exception(InputEventsNode+" save error {0}", e);
            }
        }

        #endregion writing methods
 
        #region reading methods

        private bool readXMLFromStream(System.IO.Stream fileContents, ISMCSettings settings)
        {
            // StreamReader detects a byte-order mark, so zip entries in UTF-8 or UTF-16 both
            // decode.
            var xmlReader = new XmlTextReader(new StreamReader(fileContents));
            return readFromTextReader(xmlReader, settings);
        }

        private bool readXMLFromString(string fileContents, ISMCSettings settings)
        {
            var xmlReader = new XmlTextReader(new StringReader(fileContents));
            return readFromTextReader(xmlReader, settings);
        }

        private bool readXML(string fileLocation, ISMCSettings readsetts)
        {
            // A missing file returns false without touching the settings.
            if (File.Exists(fileLocation))
            {
                 try
                    {
                        var fi = new FileInfo(fileLocation);
                        // FileModified is taken from disk before parsing, so it is set even if the
                        // file turns out not to hold settings.
                        readsetts.FileModified = fi.LastWriteTime;
                    }
                    catch (UnauthorizedAccessException e) {ErrorLogging.Write("{0}", e); }
                    catch (PathTooLongException pl) { ErrorLogging.Write("{0}", pl);}
                    catch (NotSupportedException ns) {ErrorLogging.Write("{0}", ns);}

                var xmlReader = new XmlTextReader(fileLocation);
                return readFromTextReader(xmlReader, readsetts);
            }
            return false;
        }

        private bool readFromTextReader(XmlTextReader inReader, ISMCSettings readsetts)
        {
            bool success = false;

            // we don't ignore spaces
            inReader.WhitespaceHandling = WhitespaceHandling.All;
            // DTDs are refused and no resolver is set on reader or document, so no external entity
            // or schema is fetched while loading.
            inReader.DtdProcessing = DtdProcessing.Prohibit;
            inReader.XmlResolver = null;

            // setup this Doc
            var readDoc = new XmlDocument();
            readDoc.XmlResolver = null;

            // try loading the xml that was sent by the caller
            bool loaded = false;
            try
            {
                readDoc.Load(inReader);
                loaded = true;
            }
            catch (Exception xe)
            {
                // Malformed XML is logged and leaves loaded false, giving a false result; any
                // other exception is rethrown after logging.
                if (xe is XmlException)
                {
                    ErrorLogging.Exception("{0} XML error", xe);
                }
                else
                {
                    ErrorLogging.Exception("{0} error", xe);
                    throw;
                }
            }
            inReader.Close();

            // XML without a DataList is not a settings file, and nothing is read from it.
            if (loaded && readDoc.SelectSingleNode("//DataList") != null)
            {
                XmlNode docRoot = readDoc.DocumentElement;
                // The // search finds the first DataList anywhere in the document, not only
                // directly under the root.
                XmlNode nlnodes = docRoot.SelectSingleNode("//DataList");

                foreach (XmlNode node in nlnodes.ChildNodes)
                {
                    string k = node.Name;
                    string v = node.InnerText;
                    // An element without an ID attribute throws here, outside the try below,
                    // ending the read.
                    string dtype = node.Attributes["ID"].Value;

                    try
                    {
                        CreateDictionaryEntry(dtype, k, v, readsetts);
                    }
                    catch (Exception e)
                    {
                        // Conversion failures drop just that key and the loop carries on; e.g.
                        // "abc" for System.Int32 raises FormatException, which is logged.
                        if ((e is InvalidCastException) || (e is ArgumentException) || (e is FormatException))
                        {
                            ErrorLogging.Exception("key " + k, e);
                        }
                        else
                        {
                            // Other system exceptions rethrow unlogged; e.g. "300" for System.Byte
                            // raises OverflowException, an ArithmeticException and so a
                            // SystemException, which aborts the whole read.
                            if ((e is SystemException) || (e is InsufficientMemoryException))
                                throw;

                            ErrorLogging.Exception("key " + k, e);
                            throw;
                        }
                  }
                }

                        // Sections are read after all keys; a missing or unreadable section
                        // replaces that list with an empty one rather than keeping its previous
                        // contents.
                        ReadMotionData(docRoot, readsetts);
                        ReadContTwoData(docRoot, readsetts);
                        ReadInputEvents(docRoot, readsetts);

                success = true;
            }
            return success;
        }

        private void ReadMotionData(XmlNode xnod, ISMCSettings sets)
        {
            // The serializer type comes from the list currently held, so MotionData, ContTwoData
            // and InputEvents must be non-null before a read.
            var ct = sets.MotionData.GetType();
            string inmethodsNodeOut = STR_MotionData;
            var tmp = ReadSerialisableObjectFrom(xnod, ct, inmethodsNodeOut);
            sets.MotionData = (List<MotionPoint>)tmp ?? new List<MotionPoint>();
        }

        private void ReadContTwoData(XmlNode xnod, ISMCSettings sets)
        {
            var ct = sets.ContTwoData.GetType();
            string inmethodsNodeOut = STR_ContTwoData;
            var tmp = ReadSerialisableObjectFrom(xnod, ct, inmethodsNodeOut);
            sets.ContTwoData = (List<Cdt>)tmp ?? new List<Cdt>();
        }

        private void ReadInputEvents(XmlNode xnod, ISMCSettings sets)
        {
            var ct = sets.InputEvents.GetType();
            string inmethodsNodeOut = STR_InputEvents;
            object tmp = ReadSerialisableObjectFrom(xnod, ct, inmethodsNodeOut);
            sets.InputEvents = (List<InputEvent>)tmp ?? new List<InputEvent>();
        }

        private static object ReadSerialisableObjectFrom(XmlNode xnod, System.Type type, string NodeToRead)
        {
            try
            {
                // An XPath starting with // searches the whole document owning xnod and returns
                // the first match.
                var node = xnod.SelectSingleNode("//" + NodeToRead);
                if (node != null) // if we found some
                {

                    if (node.FirstChild != null)
                    {
                        // Only the first child of the section is deserialised, so the section must
                        // start with the serialised list element.
                        System.Xml.XmlReader r = new System.Xml.XmlNodeReader(node.FirstChild);
                        var xs = new System.Xml.Serialization.XmlSerializer(type);
                        return xs.Deserialize(r);
                    }
                }
            }
            catch (System.InvalidOperationException e)
            {
                ErrorLogging.Exception("Failed trying to readnode " + NodeToRead, e);
            }
            // Null covers a missing or empty section and a deserialisation failure; the callers
            // turn it into an empty list.
            return null;
        }

			/// <summary>
			/// Read the key/value and create new metadata then populate it
			/// </summary>
			/// <param name="dtype"></param>
			/// <param name="key"></param>
			/// <param name="val"></param>
        private void CreateDictionaryEntry(string dtype, string key, string val, ISMCSettings readsetts)
        {
            // default value
            IMetadata tmp = null;
        
            // Any ID not listed falls to default and the key is dropped without logging, e.g.
            // System.Double or System.Boolean.
            switch (dtype)
            {
                case "System.Byte":
                    tmp = new Metadata<Byte>(Convert.ToByte(val));
                    break;
                    
                case "System.Int16":
                    tmp = new Metadata<Int16>(Convert.ToInt16(val));
                    break;
                    
                case "System.UInt16":
                    tmp = new Metadata<UInt16>(Convert.ToUInt16(val));
                    break;
                    
                case "System.Int32":
                    tmp = new Metadata<Int32>(Convert.ToInt32(val));
                    break;
                    
                case "System.UInt32":
                    tmp = new Metadata<UInt32>(Convert.ToUInt32(val));
                    break;
                    
                case "System.String":
                    tmp = new Metadata<string>(val);
                    break;
                    
                case "System.DateTime":
                    // RoundtripKind restores the Kind recorded by the "o" format, so a UTC value
                    // stays UTC.
                    var tmpd = DateTime.Parse(val, null, DateTimeStyles.RoundtripKind);
                    tmp = new Metadata<DateTime>(tmpd);
                    break;

                // legacy junk for items orginally sinteds enums ... only to allow us to read legacy files and will eventually die
				case "SMCCodesAndFlags.Flag323GlobalConfiguration":
					// Legacy files hold enum member names; Enum.Parse turns the name, or a
					// comma-separated list of flag names, into its number, which is all that is
					// kept.
					tmp = new Metadata<UInt32>((UInt32)(int)Enum.Parse(typeof (Flag323GlobalConfiguration), val));
					break;
				case "SMCCodesAndFlags.Flag321HaltandHoldRelease":
					tmp = new Metadata<UInt32>((UInt32)(int)Enum.Parse(typeof (Flag321HaltandHoldRelease), val));
					break;
				case "SMCCodesAndFlags.Flag322LockModeConfiguration":
					tmp = new Metadata<UInt32>((UInt32)(int)Enum.Parse(typeof (Flag322LockModeConfiguration), val));
					break;
				case "SMCCodesAndFlags.Flag7PartialConfiguration":
					// These last two legacy flag sets are stored as Byte, the first three as
					// UInt32.
					tmp = new Metadata<Byte>((Byte)(int)Enum.Parse(typeof (Flag7PartialConfiguration), val));
					break;
				case "SMCCodesAndFlags.Flag4TimedEventEnabledandDaysofWeek":
					tmp = new Metadata<byte>((byte)(int)Enum.Parse(typeof (Flag4TimedEventEnabledandDaysofWeek), val));
					break;
                // end legacy junk ////////////////////

                case "SMCCodesAndFlags.InputConfig":  // used to be Flag431LockModeInputConfiguration
                    // Input and output entries bypass setValue: the key is mapped to a code and
                    // the parsed config goes through its own setter, leaving tmp null so nothing
                    // more is stored.
                    var keymatch = SMCHelperFunctions.CodeInputForOldKey(key);
                    var idrt = new InputConfig(val);
                    readsetts.SetInputConfig(keymatch, idrt, UpdateReason.Loaded);
                    break;

                case "SMCCodesAndFlags.OutputConfig":  // used to be "SMCCodesAndFlags.Flag432LockModeOutputDestination":
                    var outkeymatch = SMCHelperFunctions.CodeOutputForKey(key);
                    var idrto = new OutputConfig(val);
                    readsetts.setOutputConfig(outkeymatch, idrto, UpdateReason.Loaded);
                    break;

                // The stored value is passed through SMCUniqueID and kept only as its string form,
                // not as an SMCUniqueID.
                case "SMCCodesAndFlags.SMCUniqueID":
                        // make a new SMCUniqueID with the stored value [guid] and get it's string representation
                        tmp = new Metadata<string>(new SMCUniqueID(val).ToString());
                    break;

                default:
                    tmp = null;
                    break;
            }

            // if it's not just a null discard due to not understanding the IMetadataVal
            if (tmp != null)
            {
                // Stored with reason Loaded, the same reason the InputConfig and OutputConfig
                // paths use.
                readsetts.setValue(key, tmp, UpdateReason.Loaded);
            }
        } 
        #endregion reading methods

    }
}
