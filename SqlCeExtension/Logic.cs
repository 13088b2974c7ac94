/*
 * Checks an XML connection record against its stored signature and the machine it runs on.
 * GetConnectionInformation parses the XML into a SqlCeConnectionInfo and pulls out the stored
 * signature. IsValid then sets the computer ID to this machine's ID, or to a caller-supplied one
 * in the Test variants, rebuilds the signature with CreateSignature and compares the two. After
 * that it looks up the requested feature and checks its expiry. GetComputerId builds the machine
 * ID by hashing a network address with ComputeHash, using the salt from GetSaltBytes. The bThrow
 * flag chooses whether a failure throws SqlCeConnectionException or returns false.
 */
using System;
using System.Text;
using System.Xml;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.IO;

namespace SqlCeExtension
{
    public partial class Logic
    {
        /// <summary>
        /// Returns a one-byte ASCII salt that depends only on whether any drive reports itself as
        /// Fixed: "P" if one does, otherwise "O".
        /// </summary>
        public static byte[] GetSaltBytes()
        {
            string salt = "O";
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
            // The loop stops at the first fixed drive, so how many fixed drives exist makes no
            // difference.
            foreach (System.IO.DriveInfo drive in drives)
            {
                if (drive.DriveType == System.IO.DriveType.Fixed)
                {
                    salt = "P";
                    break;
                }
            }
            byte[] saltByte = Encoding.ASCII.GetBytes(salt);
            return saltByte;
        }
        /// <summary>
        /// Builds a hyphen-separated hex ID from at most the first 8 bytes of the salted hash.
        /// Bytes are written without zero padding, so 0x0A, 0x3F become "A-3F".
        /// </summary>
        public static string GetComputerId()
        {
            Encoding.ASCII.GetBytes("W");
            string sSerialNumber = "S";
            // With no network available the constant "S" is hashed instead, so the ID changes with
            // network availability.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                NetworkInterface[] networkcards = NetworkInterface.GetAllNetworkInterfaces();
                // Only the first interface returned by GetAllNetworkInterfaces is used, so the ID
                // depends on that enumeration order.
                System.Net.NetworkInformation.PhysicalAddress macAddress = networkcards[0].GetPhysicalAddress();
                byte[] bmacaddress = macAddress.GetAddressBytes();
                // PhysicalAddress.ToString gives uppercase hex digits with no separators, e.g.
                // "001122334455".
                sSerialNumber = macAddress.ToString();
            }

            // An empty algorithm name falls to the MD5 branch of ComputeHash: a 16-byte hash plus
            // the 1 salt byte gives 17 bytes.
            byte[] bytes = ComputeHash(sSerialNumber, string.Empty, GetSaltBytes());
            string computerId = string.Empty;
            // i is capped at 8, so the usual 17-byte result yields eight groups joined by seven
            // hyphens.
            for (int i = bytes.Length < 8 ? bytes.Length : 8, j = 0; j < i; j++)
            {
                computerId += bytes[j].ToString("X");
                if (j != i - 1) computerId += "-";
            }
            return computerId;
        }

        /// <summary>
        /// Only NodeLocked adds the computer ID to the signed data in CreateSignature.
        /// </summary>
        public enum SqlCeConnectionType
        {
            Demo, NodeLocked
        }
        /// <summary>
        /// expiration is read and checked only when timeDepend is true. maxCount is part of the
        /// signed data in CreateSignature.
        /// </summary>
        public struct FeatureInfo
        {
            public string featureName;
            public bool timeDepend;
            public DateTime expiration;
            public int maxCount;
        }
        /// <summary>
        /// This is a struct passed by value, so IsValid's overwrite of computerID does not reach
        /// the caller's copy.
        /// </summary>
        public struct SqlCeConnectionInfo
        {
            public SqlCeConnectionType kind;
            public string computerID;
            public string passCode;
            public FeatureInfo[] features;
        }

        /// <summary>
        /// The passCode is not read from the XML. It is copied into the info and so becomes part of
        /// the signature, and a wrong passCode fails as "Invalid Signature".
        /// </summary>
        public bool IsValidConnectionString(string xml, string featureName, string passCode, bool bThrow)
        {
            string signature;
            SqlCeConnectionInfo sqlInformation = GetConnectionInformationFromXml(xml, passCode, out signature);
            return IsValid(signature, sqlInformation, featureName, passCode, bThrow);
        }

        /// <summary>
        /// The out value connString receives the Signature element's text, not a connection string.
        /// </summary>
        public bool IsValid(string sqlPath, string featureName, string passCode, bool bThrow)
        {
            string connString;
            SqlCeConnectionInfo sqlInformation = GetConnectionInformationFromFile(sqlPath, passCode, out connString);
            return IsValid(connString, sqlInformation, featureName, passCode, bThrow);
        }


        /// <summary>
        /// Checks run in this order: signature, node lock, feature lookup, expiry. The first
        /// failure ends the check.
        /// </summary>
        public bool IsValid(string sqlSignature, SqlCeConnectionInfo sqlInformation, string featureName, string passCode, bool bThrow)
        {
            // Replacing the stored ID with this machine's ID means a NodeLocked file signed for
            // another machine produces a different hash, so it fails at the signature comparison.
            sqlInformation.computerID = GetComputerId();
            string sSignature = CreateSignature(sqlInformation);
            if (sSignature != sqlSignature)
            {
                if (bThrow) throw new SqlCeConnectionException("Invalid Signature");
                return false;
            }
            if (sqlInformation.kind == SqlCeConnectionType.NodeLocked && sqlInformation.computerID != GetComputerId())
            {
                if (bThrow) throw new SqlCeConnectionException("This database file is for another computer, you need a new file for this computer.");
                return false;
            }
            // The first feature whose name matches decides the result, and later duplicates are
            // ignored. The comparison is ordinal and case-sensitive.
            foreach (FeatureInfo featureInfo in sqlInformation.features)
            {
                if (featureInfo.featureName == featureName)
                {
                    // DateTime.Now is local time, and the expiration was parsed as local time in
                    // GetConnectionInformation.
                    if (featureInfo.timeDepend && DateTime.Now > featureInfo.expiration)
                    {
                        if (bThrow) throw new SqlCeConnectionException("This database version has expired.");
                        return false;
                    }
                    return true;
                }
            }
            // Reached when the features array is empty or no entry has the requested name.
            if (bThrow) throw new SqlCeConnectionException("Connection File structure problem.");
            return false;
        }

        private SqlCeConnectionInfo GetConnectionInformationFromXml(string xml, string passCode, out string signature)
        {
            XmlDocument docInfo = new XmlDocument();
            // With a null resolver, external resources referenced by the document are not fetched
            // while loading.
            docInfo.XmlResolver = null;
            docInfo.LoadXml(xml);
            return GetConnectionInformation(docInfo, passCode, out signature);
        }
        private SqlCeConnectionInfo GetConnectionInformationFromFile(string sqlPath, string passCode, out string signature)
        {
            XmlDocument docInfo = new XmlDocument();
            docInfo.XmlResolver = null;
            // XmlDocument.Load accepts a file path or a URL.
            docInfo.Load(sqlPath);
            return GetConnectionInformation(docInfo, passCode, out signature);
        }

        /// <summary>
        /// The root must contain Kind, ComputerID, FeatureList and Signature child elements. A
        /// missing one makes the indexer return null and the following member access throw
        /// NullReferenceException.
        /// </summary>
        private SqlCeConnectionInfo GetConnectionInformation(XmlDocument docInfo, string passCode, out string signature)
        {
            SqlCeConnectionInfo sci;
            // Parsing ignores case, so "nodelocked" is accepted. An unknown name throws
            // ArgumentException.
            sci.kind = (SqlCeConnectionType)Enum.Parse(typeof(SqlCeConnectionType), docInfo.DocumentElement["Kind"].InnerText, true);
            sci.computerID = docInfo.DocumentElement["ComputerID"].InnerText;
            sci.passCode = passCode;

            // The count includes Feature elements at any depth, while the loop walks direct
            // siblings from FirstChild. Feature elements are therefore expected to be the only
            // direct children; any other node type fails the XmlElement cast.
            int nCount = docInfo.DocumentElement["FeatureList"].GetElementsByTagName("Feature").Count;
            sci.features = new FeatureInfo[nCount];
            XmlElement elFeature = (XmlElement)docInfo.DocumentElement["FeatureList"].FirstChild;
            for (int i = 0; i < nCount; i++)
            {
                sci.features[i].featureName = elFeature.Attributes["Name"].Value;
                // XmlConvert.ToBoolean accepts "true", "false", "1" or "0" and throws on anything
                // else.
                sci.features[i].timeDepend = XmlConvert.ToBoolean(elFeature.Attributes["TimeDepend"].Value);
                // A missing Expiration attribute on a time-dependent feature throws
                // NullReferenceException here.
                if (sci.features[i].timeDepend) sci.features[i].expiration = XmlConvert.ToDateTime(elFeature.Attributes["Expiration"].Value, XmlDateTimeSerializationMode.Local);
                elFeature = (XmlElement)elFeature.NextSibling;
            }
            signature = docInfo.DocumentElement["Signature"].InnerText;
            return sci;
        }

        /// <summary>
        /// Serializes the fields with BinaryWriter, whose strings are length-prefixed, then hashes
        /// them with SHA-384 and returns the digest as unpadded hex.
        /// </summary>
        public string CreateSignature(SqlCeConnectionInfo sqlInformation)
        {
            SHA384 sha = new SHA384Managed();

            byte[] bytes;
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write((int)sqlInformation.kind);
            // Demo records leave the computer ID out, so their signature does not depend on the
            // machine.
            if (sqlInformation.kind == SqlCeConnectionType.NodeLocked) writer.Write(sqlInformation.computerID);
            writer.Write(sqlInformation.passCode);
            foreach (FeatureInfo featureInfo in sqlInformation.features)
            {
                writer.Write(featureInfo.featureName);
                writer.Write(featureInfo.timeDepend);
                // The expiration is hashed as its default ToString form, which follows the current
                // culture's date format.
                if (featureInfo.timeDepend) writer.Write(featureInfo.expiration.ToString());
                writer.Write(featureInfo.maxCount);
            }

            // The length is taken from the stream position before the writer and stream are
            // closed, and it bounds the hashed range.
            int nLength = (int)stream.Position + 1;
            writer.Close();
            stream.Close();
            // GetBuffer returns the internal array, which can be longer than the data written, so
            // the hash uses nLength rather than the array length.
            bytes = stream.GetBuffer();

            bytes = sha.ComputeHash(bytes, 0, nLength);
            string sSignature = string.Empty;
            // The 48 digest bytes each become one or two hex characters, so the signature is
            // between 48 and 96 characters long.
            foreach (byte b in bytes) sSignature += b.ToString("X");
            return sSignature;
        }

        /// <summary>
        /// Returns the hash of plainText followed by salt, with the salt appended after the hash
        /// bytes.
        /// </summary>
        public static byte[] ComputeHash(string plainText,
                                string hashAlgorithm,
                                byte[] saltBytes)
        {
            // If salt is not specified, generate it on the fly.
            if (saltBytes == null)
            {
                // Define min and max salt sizes.
                int minSaltSize = 4;
                int maxSaltSize = 8;

                // Generate a random number for the size of the salt.
                Random random = new Random();
                // Random.Next excludes its upper bound, so the generated salt is 4 to 7 bytes
                // long.
                int saltSize = random.Next(minSaltSize, maxSaltSize);

                // Allocate a byte array, which will hold the salt.
                saltBytes = new byte[saltSize];

                // Initialize a random number generator.
                RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

                // Fill the salt with cryptographically strong byte values.
                rng.GetNonZeroBytes(saltBytes);
            }

            // Convert plain text into a byte array.
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);

            // Allocate array, which will hold plain text and salt.
            byte[] plainTextWithSaltBytes =
                    new byte[plainTextBytes.Length + saltBytes.Length];

            // Copy plain text bytes into resulting array.
            int i;
            for (i = 0; i < plainTextBytes.Length; i++)
                plainTextWithSaltBytes[i] = plainTextBytes[i];

            // Append salt bytes to the resulting array.
            for (i = 0; i < saltBytes.Length; i++)
                plainTextWithSaltBytes[plainTextBytes.Length + i] = saltBytes[i];

            // Because we support multiple hashing algorithms, we must define
            // hash object as a common (abstract) base class. We will specify the
            // actual hashing algorithm class later during object creation.
            HashAlgorithm hash;

            // Make sure hashing algorithm name is specified.
            if (hashAlgorithm == null)
                hashAlgorithm = "";
            // Initialize appropriate hashing algorithm class.
            switch (hashAlgorithm.ToUpper())
            {
                // Digest lengths are 20 bytes for SHA1, 32 for SHA256, 48 for SHA384 and 64 for
                // SHA512. Any other name, including empty, uses MD5's 16 bytes.
                case "SHA1":
                    hash = new SHA1Managed();
                    break;

                case "SHA256":
                    hash = new SHA256Managed();
                    break;

                case "SHA384":
                    hash = new SHA384Managed();
                    break;

                case "SHA512":
                    hash = new SHA512Managed();
                    break;

                default:
                    hash = new MD5CryptoServiceProvider();
                    break;
            }

            // Compute hash value of our plain text with appended salt.
            byte[] hashBytes = hash.ComputeHash(plainTextWithSaltBytes);

            // Create array which will hold hash and original salt bytes.
            byte[] hashWithSaltBytes = new byte[hashBytes.Length +
                                                saltBytes.Length];

            // Copy hash bytes into resulting array.
            for (i = 0; i < hashBytes.Length; i++)
                hashWithSaltBytes[i] = hashBytes[i];

            // Append salt bytes to the result.
            for (i = 0; i < saltBytes.Length; i++)
                hashWithSaltBytes[hashBytes.Length + i] = saltBytes[i];

            // Return the result.
            return hashWithSaltBytes;
        }
        /// <summary>
        /// Returns the literal assigned on the last of the 100 iterations; the loop has no other
        /// effect.
        /// </summary>
        public static string GetPrivateKey()
        {
            string result = string.Empty;


            for (long i = 0; i < 100; i++)
                if (i == 99)
                    result = "YOUR_PRIVATE_KEY";

            return result;
        }


        /// <summary>
        /// Same as IsValidConnectionString, except the caller supplies the computer ID instead of
        /// it being computed on this machine.
        /// </summary>
        public bool TestIsValidConnectionString(string computerID, string xml, string featureName, string passCode, bool bThrow)
        {
            string sSignature;
            SqlCeConnectionInfo sqlInformation = GetConnectionInformationFromXml(xml, passCode, out sSignature);
            return TestIsValid(computerID, sSignature, sqlInformation, featureName, passCode, bThrow);
        }


        /// <summary>
        /// Repeats IsValid's sequence with a caller-supplied computer ID, so a record can be
        /// checked for a machine other than the one running the code.
        /// </summary>
        public bool TestIsValid(string computerID, string sqlSignature, SqlCeConnectionInfo sqlInformation, string featureName, string passCode, bool bThrow)
        {
            // The supplied ID replaces the parsed one before hashing, so a NodeLocked record
            // validates only if it was signed with this same ID.
            sqlInformation.computerID = computerID;
            string sSignature = CreateSignature(sqlInformation);
            if (sSignature != sqlSignature)
            {
                if (bThrow) throw new SqlCeConnectionException("Invalid Signature");
                return false;
            }
            if (sqlInformation.kind == SqlCeConnectionType.NodeLocked && sqlInformation.computerID != computerID)
            {
                if (bThrow) throw new SqlCeConnectionException("This database file is for another computer, you need a new file for this computer.");
                return false;
            }
            // As in IsValid, the first feature with a matching name decides the result.
            foreach (FeatureInfo featureInfo in sqlInformation.features)
            {
                if (featureInfo.featureName == featureName)
                {
                    if (featureInfo.timeDepend && DateTime.Now > featureInfo.expiration)
                    {
                        if (bThrow) throw new SqlCeConnectionException("This database version has expired.");
                        return false;
                    }
                    return true;
                }

            }
            // Reached when no feature matches featureName, including when the list is empty.
            if (bThrow) throw new SqlCeConnectionException("Connection File structure problem.");
            return false;
        }
    }
}
