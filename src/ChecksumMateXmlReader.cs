/*
 * Loads a configuration XML file and copies its settings into the public fields of a ChecksumMate.
 * Only the direct children of the root element are visited, each handled by its element name, and
 * unknown names are skipped. AddressRange, ChecksumRange and ChangeData may repeat, with each
 * occurrence appending to paired lists. The other elements overwrite their fields, so the last
 * occurrence wins.
 */
using System;
using System.Xml;

namespace ChecksumMateNamespace
{
    class ChecksumMateXmlReader
    {
        public void Read(string file, ChecksumMate checksumMate)
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, the document does not fetch external resources it references.
            document.XmlResolver = null;
            document.Load(file);

            XmlElement element = document.DocumentElement;
            XmlNodeList nodeList = element.ChildNodes;

            foreach (XmlNode node in nodeList)
            {
                switch (node.Name)
                {                        
                    case "Info" :
                        // A missing attribute makes the indexer return null and the .Value access
                        // throw, so every attribute read in this switch is required.
                        checksumMate.infoProject = node.Attributes["project"].Value;
                        break;
                    case "InputFile":
                        // A format other than hex or s19 leaves the field unchanged; its default
                        // is Hex, the first enum value.
                        if (node.Attributes["format"].Value == "hex")
                            checksumMate.inputFileFormat = FileFormat.Hex;
                        else if (node.Attributes["format"].Value == "s19")
                            checksumMate.inputFileFormat = FileFormat.S19;
                        
                        checksumMate.inputFileFile = node.Attributes["file"].Value;
                        break;
                    case "OutputFile":
                        if (node.Attributes["format"].Value == "hex")
                            checksumMate.outputFileFormat = FileFormat.Hex;
                        else if (node.Attributes["format"].Value == "s19")
                            checksumMate.outputFileFormat = FileFormat.S19;
                        
                        checksumMate.outputFileFile = node.Attributes["file"].Value;
                        break;
                    case "AddressRange" :
                        // Addresses are plain hexadecimal digits; a 0x prefix makes UInt64.Parse
                        // throw.
                        checksumMate.addressRangeStartList.Add(UInt64.Parse(node.Attributes["start"].Value, System.Globalization.NumberStyles.AllowHexSpecifier));
                        checksumMate.addressRangeEndList.Add(UInt64.Parse(node.Attributes["end"].Value, System.Globalization.NumberStyles.AllowHexSpecifier));
                        break;

                    case "ChecksumRange":
                        checksumMate.checksumRangeStartList.Add(UInt64.Parse(node.Attributes["start"].Value, System.Globalization.NumberStyles.AllowHexSpecifier));
                        checksumMate.checksumRangeEndList.Add(UInt64.Parse(node.Attributes["end"].Value, System.Globalization.NumberStyles.AllowHexSpecifier));
                        break;

                    case "ChangeData":
                        checksumMate.changeDataAddressList.Add(UInt64.Parse(node.Attributes["address"].Value, System.Globalization.NumberStyles.AllowHexSpecifier));
                        checksumMate.changeDataDataList.Add(node.Attributes["data"].Value);
                        break;
                    case "Checksum":
                        if (node.Attributes["type"].Value == "normal")
                            checksumMate.checksumType = ChecksumType.Normal;
                        else if (node.Attributes["type"].Value == "crc32")
                            checksumMate.checksumType = ChecksumType.Crc32;

                        // The width is parsed as decimal, while the fill byte and address are
                        // hexadecimal. The address goes through UInt32.Parse, so values wider than
                        // 32 bits are rejected even though the field is 64-bit.
                        checksumMate.checksumByte = Byte.Parse(node.Attributes["byte"].Value);
                        checksumMate.checksumFillByte = Byte.Parse(node.Attributes["fillbyte"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
                        checksumMate.checksumAddress = UInt32.Parse(node.Attributes["address"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
                        // Only the exact lowercase string yes sets the flag.
                        if (node.Attributes["createfile"].Value == "yes")
                            checksumMate.checksumCreateFile = true;
                        else
                            checksumMate.checksumCreateFile = false;
                        break;
                    default :
                        break;
                }
            }
        }
    }
}
