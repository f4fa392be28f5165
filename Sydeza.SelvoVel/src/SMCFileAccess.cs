/*
 * Reads and writes a settings object as an XML document. On write, SettingsToXmlDoc builds a
 * ConfigData root holding a DataList element with one child per settings key: the element is named
 * after the key, carries the value's type name in an ID attribute, and holds the formatted value
 * as text. After DataList come MotionData, ContTwoData and InputEvents elements, each wrapping
 * XmlSerializer output for the matching list. On read, the document is loaded with external
 * resolution switched off, each DataList child is rebuilt into a typed entry from its ID
 * attribute, and the three lists are deserialised, with an empty list when a section is missing or
 * unreadable. A successful load or save then stamps the settings with the full path, a name taken
 * from the file name, and the saved flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Globalization;
using CommonUtils;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel 
{
    public class SMCFileAccess : ISMCFileAccess
    {
        /// <summary>
        /// Element names shared by the writer and the reader, so renaming one stops files written
        /// earlier from loading that section.
        /// </summary>
        private const string STR_ContTwoData = "ContTwoData";
        private const string STR_InputEvents = "InputEvents";
        private const string STR_MotionData = "MotionData";

        #region Public Accessors
        /// <summary>
        /// Returns an empty list for a null directory; otherwise EnumerateFiles searches only the
        /// top level of the directory, not subfolders.
        /// </summary>
        public IList<System.IO.FileInfo> GetListOfSmcFiles(DirectoryInfo directory)
        {
            List<FileInfo> files = new List<FileInfo>();
            if (directory != null)
            {
                IEnumerable<string> foundFiles = from dir in Directory.EnumerateFiles(directory.FullName, "*.smc") select dir;
                foreach (string file in foundFiles)
                {
                    files.Add(new FileInfo(file));
                }
            }
            return files;
        }

        /// <summary>
        /// The settings are stamped as loaded only when readXML returns true, so a missing or
        /// unparsable file leaves FileLocation and the saved flag as they were.
        /// </summary>
        public void ReadFromLocation(ISMCSettings settings, string fileLocation)
        {
            if (readXML(fileLocation, settings))
            {
                LoadedSettings(settings, fileLocation);
            }
        }

        /// <summary>
        /// LoadedSettings runs whatever readXMLFromString returns, with "String" as the location,
        /// so FileLocation becomes "String" resolved against the current directory and the config
        /// name becomes "String".
        /// </summary>
        public void ReadFromString(ISMCSettings settings, string fileContents)
        {
            readXMLFromString(fileContents, settings);
            LoadedSettings(settings, "String");
        }

        /// <summary>
        /// GetFullPath resolves a relative path against the current working directory, and the
        /// stored name drops folder and extension, so "cfg/a.smc" yields "a".
        /// </summary>
        private static void LoadedSettings(ISMCSettings settings, string fileLocation)
        {
            string nameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(fileLocation);
            settings.FileLocation = System.IO.Path.GetFullPath(fileLocation);
            settings.setValue("InstNotesConfigFileName", new Metadata<string>(nameWithoutExtension), UpdateReason.Loaded);
            settings.isSaved = true;
        }

        /// <summary>
        /// Null arguments are only logged; the settings are changed only after writeXML reports a
        /// written file, and that file is tagged with UpdateReason.saved rather than Loaded.
        /// </summary>
        public void WriteToLocation(ISMCSettings settings, string fileLocation)
        {
            if (fileLocation == null || settings == null)
            {
                ErrorLogging.WriteLine("settings {0} file location {1}", settings, fileLocation);
                return;
            }
            if (!writeXML(settings, fileLocation))
            {
                return;
            }
            settings.FileLocation = System.IO.Path.GetFullPath(fileLocation);
            settings.FileModified = DateTime.Now;
            string nameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(fileLocation);
            settings.setValue("InstNotesConfigFileName", new Metadata<string>(nameWithoutExtension), UpdateReason.saved);
            settings.isSaved = true;
        }

        /// <summary>
        /// Writes the same XML but leaves FileLocation, FileModified, the name and the saved flag
        /// untouched, so the settings still point at their main file; the writeXML result is not
        /// checked.
        /// </summary>
        public void WriteBackupToLocation(ISMCSettings settings, string fileLocation)
        {
            writeXML(settings, fileLocation);
        }

        /// <summary>
        /// Same document as the file writer, but indented and returned as text; the writer is
        /// disposed before ToString so all output has been flushed into the builder.
        /// </summary>
        public string ProvideXMLStringFrom(ISMCSettings settings)
        {
            XmlWriterSettings xmlSettings = new XmlWriterSettings();
            xmlSettings.Indent = true;
            StringBuilder output = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(output, xmlSettings))
            {
                XmlDocument xmlDoc = new XmlDocument();
                SettingsToXmlDoc(settings, xmlDoc);
                xmlDoc.Save(writer);
            }
            return output.ToString();
        }

        /// <summary>
        /// Unindented XML in a MemoryStream that the caller owns. XmlWriterSettings.CloseOutput
        /// defaults to false, so disposing the writer flushes it without closing the stream, and
        /// Position is rewound so the caller reads from the start.
        /// </summary>
        public Stream ProvideStreamFrom(ISMCSettings settings)
        {
            XmlWriterSettings xmlSettings = new XmlWriterSettings();
            xmlSettings.Indent = false;
            MemoryStream outputStream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(outputStream, xmlSettings))
            {
                XmlDocument xmlDoc = new XmlDocument();
                SettingsToXmlDoc(settings, xmlDoc);
                xmlDoc.Save(writer);
            }
            outputStream.Position = 0;
            return outputStream;
        }
        #endregion

        #region Helpers
        #region Workers
        #region Write Workers
        /// <summary>
        /// Returns false without writing when the target folder does not exist, because the folder
        /// is never created. An XmlException from Save is logged and rethrown, while other
        /// exceptions such as IO failures propagate without logging.
        /// </summary>
        private bool writeXML(ISMCSettings setts, string fileLocation)
        {
            // Get the settings file directory
            bool saved = false;
            string dir = Path.GetDirectoryName(fileLocation);
            if(Directory.Exists(dir))
            {
                XmlDocument xmlDoc = new XmlDocument();
                SettingsToXmlDoc(setts, xmlDoc);

                try
                {
                    xmlDoc.Save(fileLocation);
                }
                catch (XmlException ex)
                {
                    if(ex!= null)
                    {
                        ErrorLogging.Exception("Save error", ex);
                    }
                    throw;
                }
                ErrorLogging.WriteLine("{0} XML File saved", fileLocation);
                saved = true;
            }

            return saved;
        }


        /// <summary>
        /// Expects an empty document: ConfigData becomes the DocumentElement, so the append to
        /// DocumentElement below places DataList inside it, and appending a second root to a
        /// non-empty document would throw.
        /// </summary>
        private static void SettingsToXmlDoc(ISMCSettings setts, XmlDocument xmlDoc)
        {
            // Settings to xml document object
            #region Setup the document
            XmlElement nnode = xmlDoc.CreateElement("ConfigData");
            xmlDoc.AppendChild(nnode);

            XmlElement rootNode = xmlDoc.CreateElement("DataList");
            xmlDoc.DocumentElement.AppendChild(rootNode);
            #endregion

            #region core settings
            // Structural settings
            List<string> keys = (List<string>)setts.DataKeys();
            // Each key becomes an element name, so a key that is not a valid XML name makes
            // CreateElement throw. The ID is the full type name, such as "System.Int32", which is
            // what CreateDictionaryEntry switches on when reading.
            foreach (string key in keys)
            {
                string newnode = string.Format(CultureInfo.InvariantCulture, "{0}", key);
                string type = string.Format(CultureInfo.InvariantCulture, "{0}", setts.getValue(key).DataType.ToString());
                string val;
                switch (type)
                {
                    // The "o" round-trip format keeps the DateTime Kind and offset, and the reader
                    // parses it with RoundtripKind to restore it.
                    case "System.DateTime":
                        DateTime datetime = (DateTime)setts.getValue(key).Data;
                        // roundtrip format
                        val = string.Format(CultureInfo.InvariantCulture, "{0}", datetime.ToString("o"));
                        break;
                    // Strings go through Sanitise, so removed characters are lost for good: "a<b>"
                    // is stored and later read back as "ab".
                    case "System.String":
                        string tmp = (string)setts.getValue(key).Data;
                        tmp = Sanitise(tmp);
                        val = tmp;
                        break;
                    // Other values rely on ToString, so an enum is written as its name (or
                    // comma-joined flag names), which Enum.Parse in the reader accepts. A null
                    // Data throws here.
                    default:
                        val = string.Format(CultureInfo.InvariantCulture, "{0}", setts.getValue(key).Data.ToString());
                        break;
                }
                XmlElement newnodeel = xmlDoc.CreateElement(newnode);
                XmlText newnodevalue = xmlDoc.CreateTextNode(val);
                // Type names not listed in CreateDictionaryEntry are still written, but they are
                // skipped on load.
                newnodeel.SetAttribute("ID", type);
                rootNode.AppendChild(newnodeel);
                newnodeel.AppendChild(newnodevalue);
            }
            #endregion

            #region Object Serialisation
            // The three lists are appended after DataList as siblings under ConfigData; the reader
            // finds them by name, so their order does not matter when reading.
            AddMotionPointData(setts, xmlDoc, nnode);
            AddContTwoData(setts, xmlDoc, nnode);
            AddInutputEvents(setts, xmlDoc, nnode);
            #endregion
        }

        /// <summary>
        /// Keeps ASCII letters, digits, space, underscore and the listed punctuation, and removes
        /// everything else, including non-ASCII letters, tabs, newlines, quotes, slashes,
        /// backslashes, '&lt;', '&gt;' and '&amp;'. For example, "C:\data/x" becomes "C:datax". A
        /// null input makes Regex.Replace throw ArgumentNullException.
        /// </summary>
        public static string Sanitise(string tmp)
        {
            //                       |                                     |   | matches any
            //                       , period                              ,   commas
            //                        \x2E is a . in hex
            //                       allows any letter, number or the characters . + * ? ^ $ ( ) [ ] { } | \ :-@%!#
            tmp = System.Text.RegularExpressions.Regex.Replace(tmp, @"[^a-zA-Z0-9\x7C\x2C\x2E\x20_\.\+\*\?\^\$\[\]\(\)\|\{\}\#\:\-\@\%\!]", "");
            return tmp;
        }


        /// <summary>
        /// Serialises the InputEvents list into an element named by STR_InputEvents; the two
        /// methods below do the same for MotionData and ContTwoData.
        /// </summary>
        private static void AddInutputEvents(ISMCSettings sets, XmlDocument xmlDoc, XmlElement rootNode)
        {
            object tmp = sets.InputEvents;
            string InputEventsNode = STR_InputEvents;

            AddSerialisableObjTo(xmlDoc, rootNode, tmp, InputEventsNode);
        }

        private static void AddMotionPointData(ISMCSettings sets, XmlDocument xmlDoc, XmlElement rootNode)
        {
            object tmp = sets.MotionData;
            string InputEventsNode = STR_MotionData;

            AddSerialisableObjTo(xmlDoc, rootNode, tmp, InputEventsNode);
        }

        private static void AddContTwoData(ISMCSettings sets, XmlDocument xmlDoc, XmlElement rootNode)
        {
            object tmp = sets.ContTwoData;
            string InputEventsNode = STR_ContTwoData;

            AddSerialisableObjTo(xmlDoc, rootNode, tmp, InputEventsNode);
        }

        /// <summary>
        /// The serializer is built for the object's runtime type, so a null list throws from
        /// GetType outside the try. Output is written into a scratch document and each node is
        /// copied with ImportNode, because nodes cannot move between documents. An
        /// InvalidOperationException from serialisation is logged and the wrapper element is left
        /// out, so loading that file later yields an empty list for that section.
        /// </summary>
        private static void AddSerialisableObjTo(XmlDocument xmlDoc, XmlElement rootNode, object tmp, string InputEventsNode)
        {
            Type objType = tmp.GetType();
            try
            {
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(objType);
                XmlDocument inputdoc = new XmlDocument();
                using (XmlWriter xsw = inputdoc.CreateNavigator().AppendChild())
                {
                    xs.Serialize(xsw, tmp);
                }
                XmlElement elarray = xmlDoc.CreateElement(InputEventsNode);
                foreach (XmlNode node in inputdoc.ChildNodes)
                {
                    XmlNode added = xmlDoc.ImportNode(node, true);
                    elarray.AppendChild(added);
                }
                rootNode.AppendChild(elarray);
            }
            catch (System.InvalidOperationException ex)
            {
                ErrorLogging.Exception(InputEventsNode + " save error", ex);
            }
        }

        private static void deprecatedAddMotionPointData(ISMCSettings setts, XmlDocument xmlDoc, XmlElement rootNode)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(List<MotionPoint>));
                XmlDocument inputdoc = new XmlDocument();
                using (XmlWriter xsw = inputdoc.CreateNavigator().AppendChild())
                {
                    xs.Serialize(xsw, setts.MotionData);
                }
                XmlElement elarray = xmlDoc.CreateElement(STR_MotionData);
                foreach (XmlNode node in inputdoc.ChildNodes)
                {
                    XmlNode added = xmlDoc.ImportNode(node, true);
                    elarray.AppendChild(added);
                }
                rootNode.AppendChild(elarray);
            }
            catch (System.InvalidOperationException ex)
            {
                ErrorLogging.Exception("Motion Point save error", ex);
            }
        }
        private static void deprecatedAddContTwoData(ISMCSettings setts, XmlDocument xmlDoc, XmlElement rootNode)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer xsct = new System.Xml.Serialization.XmlSerializer(typeof(List<Cdt>));
                XmlDocument cdtd = new XmlDocument();
                using (XmlWriter xsw = cdtd.CreateNavigator().AppendChild())
                {
                    xsct.Serialize(xsw, setts.ContTwoData);
                }
                XmlElement elarray = xmlDoc.CreateElement(STR_ContTwoData);
                foreach (XmlNode node in cdtd.ChildNodes)
                {
                    XmlNode added = xmlDoc.ImportNode(node, true);
                    elarray.AppendChild(added);
                }
                rootNode.AppendChild(elarray);
            }
            catch (System.InvalidOperationException ex)
            {
                ErrorLogging.Exception("ContTwoData save error", ex);
            }
        }

        #endregion
        #region Read Workers

        /// <summary>
        /// Parses XML held in memory through the same path as file loading and returns whether the
        /// document was loaded.
        /// </summary>
        private bool readXMLFromString(string fileContents, ISMCSettings settings)
        {
            XmlTextReader textReader = new XmlTextReader(new StringReader(fileContents));
            return readFromTextReader(textReader, settings);
        }


        /// <summary>
        /// A missing file returns false without logging. FileModified is taken from the file's last
        /// write time before parsing, so it is set even if parsing then fails. The three caught
        /// exceptions are only logged, and parsing still goes ahead.
        /// </summary>
        private bool readXML(string fileLocation, ISMCSettings readsetts)
        {
            if (System.IO.File.Exists(fileLocation))
            {

                try
                {
                    FileInfo finfo = new FileInfo(fileLocation);
                    readsetts.FileModified = finfo.LastWriteTime;
                }
                catch (System.UnauthorizedAccessException ex)
                {
                    ErrorLogging.Write("{0}", ex);
                }
                catch (System.IO.PathTooLongException ex)
                {
                    ErrorLogging.Write("{0}", ex);
                }
                catch (System.NotSupportedException ex)
                {
                    ErrorLogging.Write("{0}", ex);
                }

                XmlTextReader reader = new XmlTextReader(fileLocation);
                return readFromTextReader(reader, readsetts);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the text parsed as XML and all keys and lists were processed.
        /// </summary>
        private bool readFromTextReader(XmlTextReader inReader, ISMCSettings readsetts)
        {
            bool loaded = false;
            bool readOK = false;
            inReader.WhitespaceHandling = System.Xml.WhitespaceHandling.All;
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            inReader.XmlResolver = null;
            XmlDocument XMLDoc = new XmlDocument();
            try
            {
                // A malformed document raises XmlException, which is logged and leaves readOK
                // false, so the method returns false; any other exception is logged and rethrown
                // to the caller.
                XMLDoc.Load(inReader);
                readOK = true;
            }
            catch (System.Exception ex)
            {
                if (ex is XmlException)
                {
                    ErrorLogging.Exception("{0} XML error", ex);
                }
                else
                {
                    ErrorLogging.Exception("{0} error", ex);
                    throw;
                }
            }
            // The document is already in memory, so the reader is closed before processing, which
            // releases the file.
            inReader.Close();
            if (readOK)
            {
                XmlNode myXpathNode = XMLDoc.DocumentElement;
                // "//DataList" takes the first DataList anywhere in the document; a document
                // without one leaves dl null and the loop throws NullReferenceException.
                XmlNode dl = myXpathNode.SelectSingleNode("//DataList");
                // loop through the child nodes
                foreach (XmlNode node in dl.ChildNodes)
                {
                    string key = node.Name;
                    string val = node.InnerText;
                    // Every DataList child needs an ID attribute; this line is outside the try, so
                    // a missing attribute aborts the whole read.
                    string dtype = node.Attributes["ID"].Value;
                    // Conversion failures (InvalidCast, Argument, Format) and non-system
                    // exceptions are logged and only that key is skipped. Other SystemExceptions
                    // abort the load: an ID of "System.Byte" with text "300" makes Convert.ToByte
                    // throw OverflowException, which is rethrown.
                    try
                    {
                        CreateDictionaryEntry(dtype, key, val, readsetts);
                    }
                    catch (System.Exception ex)
                    {
                        // disabling this 'catch' lets us see the errors
                        if (ex is System.InvalidCastException || ex is System.ArgumentException || ex is System.FormatException)
                        {
                            string exMsg = ex.Message;
                            ErrorLogging.Exception("key " + key, ex);
                        }
                        else
                        {
                            if (ex is System.SystemException || ex is System.InsufficientMemoryException)
                            {
                                throw;
                            }
                            else
                            {
                                string exMsg = ex.Message;
                                ErrorLogging.Exception("key " + key, ex);
                            }
                        }
                    }
                }
                // The lists are read after the key entries, and each one falls back to an empty
                // list, so the settings never end up with a null list from a load.
                ReadMotionData(myXpathNode, readsetts);
                ReadContTwoData(myXpathNode, readsetts);
                ReadInputEvents(myXpathNode, readsetts);
                loaded = true;
            }
            return loaded;

        }


        /// <summary>
        /// The expected type comes from the list already held, so the settings must hold a non-null
        /// MotionData before reading; a null result is replaced with an empty list.
        /// </summary>
        private void ReadMotionData(XmlNode xnod, ISMCSettings sets)
        {
            Type listType = sets.MotionData.GetType();
            string MotPointlist = STR_MotionData;
            object tmp = ReadSerialisableObjectFrom(xnod, listType, MotPointlist);
            sets.MotionData = (List<MotionPoint>)tmp ?? new List<MotionPoint>();
        }

        
        private void ReadContTwoData(XmlNode xnod, ISMCSettings sets)
        {
            Type listType = sets.ContTwoData.GetType();
            string cdtList = STR_ContTwoData;
            object tmp = ReadSerialisableObjectFrom(xnod, listType, cdtList);
            sets.ContTwoData = (List<Cdt>)tmp ?? new List<Cdt>();
        }


        private void ReadInputEvents(XmlNode xnod, ISMCSettings sets)
        {
            Type evtListtype = sets.InputEvents.GetType();
            string inputeventlist = STR_InputEvents;
            object tmp = ReadSerialisableObjectFrom(xnod, evtListtype, inputeventlist);
            sets.InputEvents = (List<InputEvent>)tmp ?? new List<InputEvent>();
        }

        /// <summary>
        /// Because the XPath begins with "//", the first element with that name anywhere in the
        /// document is used, so a DataList key of the same name, which comes earlier in the
        /// document, would be picked instead. Only the wrapper's first child, the serializer root,
        /// is deserialised. A missing or empty wrapper, or an InvalidOperationException, gives
        /// null.
        /// </summary>
        private static object ReadSerialisableObjectFrom(XmlNode xnod, Type type, string NodeToRead)
        {
            try
            {
                XmlNode schemaNodes = xnod.SelectSingleNode("//" + NodeToRead);
                if (schemaNodes != null)
                {
                    if (schemaNodes.FirstChild != null)
                    {
                        XmlReader reader = new XmlNodeReader(schemaNodes.FirstChild);
                        System.Xml.Serialization.XmlSerializer ces = new System.Xml.Serialization.XmlSerializer(type);
                        return ces.Deserialize(reader);
                    }
                }
            }
            catch (System.InvalidOperationException ex)
            {
                ErrorLogging.Exception("Failed trying to readnode " + NodeToRead, ex);
            }
            return null;
        }

        /// <summary>
        /// Rebuilds one key from its stored type name, text and key. Enum.Parse accepts names,
        /// comma-joined flag names or numbers, and the (int) unboxing requires each flag enum to
        /// have an int underlying type, otherwise InvalidCastException is logged and the key is
        /// skipped.
        /// </summary>
        private void CreateDictionaryEntry(string dtype, string key, string val, ISMCSettings readsetts)
        {
            IMetadata meta = null;
            switch (dtype)
            {
                case "System.Byte":
                    meta = new Metadata<byte>(Convert.ToByte(val));
                    break;
                case "System.Int16":
                    meta = new Metadata<short>(Convert.ToInt16(val));
                    break;
                case "System.UInt16":
                    meta = new Metadata<UInt16>(Convert.ToUInt16(val));
                    break;
                case "System.Int32":
                    meta = new Metadata<Int32>(Convert.ToInt32(val));
                    break;
                case "System.UInt32":
                    meta = new Metadata<UInt32>(Convert.ToUInt32(val));
                    break;
                case "System.String":
                    meta = new Metadata<string>(val);
                    break;
                case "System.DateTime":
                    // keeps old and new formats since they ought to be strings anyway
                    // roundtrip format option return local time
                    DateTime dt = DateTime.Parse(val, null, System.Globalization.DateTimeStyles.RoundtripKind);
                    meta = new Metadata<DateTime>(dt);
                    break;
                case "SMCCodesAndFlags.Flag323GlobalConfiguration":
                    meta = new Metadata<uint>((uint)(int)Enum.Parse(typeof(Flag323GlobalConfiguration), val));
                    break;
                case "SMCCodesAndFlags.Flag321HaltandHoldRelease":
                    meta = new Metadata<uint>((uint)(int)Enum.Parse(typeof(Flag321HaltandHoldRelease), val));
                    break;
                case "SMCCodesAndFlags.Flag322LockModeConfiguration":
                    meta = new Metadata<uint>((uint)(int)Enum.Parse(typeof(Flag322LockModeConfiguration), val));
                    break;
                case "SMCCodesAndFlags.Flag7PartialConfiguration":
                    meta = new Metadata<byte>((byte)(int)Enum.Parse(typeof(Flag7PartialConfiguration), val));
                    break;
                case "SMCCodesAndFlags.Flag4TimedEventEnabledandDaysofWeek":
                    meta = new Metadata<byte>((byte)(int)Enum.Parse(typeof(Flag4TimedEventEnabledandDaysofWeek), val));
                    break;
                // Input and output configs bypass setValue: the key is mapped to a code and stored
                // through the dedicated setter, and meta stays null so the setValue call below is
                // skipped.
                case "SMCCodesAndFlags.InputConfig":
                    // read a CodeInput for this key (using a crude system)  
                    CodeInput codeInput = SMCHelperFunctions.CodeInputForOldKey(key);
                    InputConfig newconfig = new InputConfig(val);
                    readsetts.SetInputConfig(codeInput, newconfig, UpdateReason.Loaded);
                    break;
                case "SMCCodesAndFlags.OutputConfig":
                    // read a CodeOutput for this key (using a crude system) 
                    CodeOutput codeOutput = SMCHelperFunctions.CodeOutputForKey(key);
                    OutputConfig outconfig = new OutputConfig(val);
                    readsetts.setOutputConfig(codeOutput, outconfig, UpdateReason.Loaded);
                    break;
                // The text is parsed into an SMCUniqueID and stored back as its ToString form, so
                // the stored value is that normalised string rather than the raw text.
                case "SMCCodesAndFlags.SMCUniqueID":
                    SMCUniqueID unique = new SMCUniqueID(val);
                    meta = new Metadata<string>(unique.ToString());
                    break;
                // Unrecognised type names are silently ignored, so such keys keep whatever value
                // the settings already held.
                default:
                    meta = null;
                    break;
            }
            if (meta != null)
            {
                readsetts.setValue(key, meta, UpdateReason.Loaded);
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
