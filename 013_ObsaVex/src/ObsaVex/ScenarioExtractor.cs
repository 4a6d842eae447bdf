/*
 * Pulls the comment text out of a scenario file and flattens it onto one line. Scenarios that
 * SimboxManager recognises are read through it. Other files must have one of three extensions,
 * with one of them first decrypted into memory. These are scanned record by record until a record
 * whose name equals the fa.fk.Dg() text is found, and its bytes are decoded as UTF-8.
 */
using System;
using System.IO;
using System.Text;

namespace ObsaVex
{
    ///<summary>Extracts the scenario comment from the scenario file</summary>
    public class ScenarioExtractor
    {
        /// <summary>
        /// Returns null only when a store scenario's comment cannot be loaded, after tracing the
        /// path; a record that is missing or a file that cannot be opened in findComment gives the
        /// fa.fk.c() value instead.
        /// </summary>
        public static string getComment(string scenarioFilePath)
        {
            if (Simbox.Client.SimboxManager.IsSimStoreScenario(scenarioFilePath))
            {
                string scenarioXml;
                if (Simbox.Client.SimboxManager.LoadCommentDirect(scenarioFilePath, out scenarioXml) == Simbox.Client.Result.OK)
                    return DefanglecomentXml(scenarioXml);
                NetDataLib.ClientWarningManager.get().reportTrace(string.Format(fa.fk.DG(), scenarioFilePath));
                return null;
            }
            return DefanglecomentXml(findComment(scenarioFilePath, fa.fk.Dg(), Encoding.UTF8));
        }

        /// <summary>
        /// Drops every CR and LF and replaces each tab with the fa.fk.DH() text; all other
        /// characters are copied unchanged.
        /// </summary>
        private static string DefanglecomentXml(string commentXml)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < commentXml.Length; i++)
            {
                if ('\r' != commentXml[i] && '\n' != commentXml[i])
                {
                    if (commentXml[i] == '\t')
                    {
                        builder.Append(fa.fk.DH());
                    }
                    else
                    {
                        builder.Append(commentXml[i]);
                    }
                }
            }
            return builder.ToString();
        }

        private static string findComment(string file, string searchString, System.Text.Encoding encoding)
        {
            // string.CompareTo is culture-aware and case-sensitive, and any extension other than
            // the three listed throws.
            if (
                     Path.GetExtension(file).CompareTo(fa.fk.Dh()) != 0 &&
                     Path.GetExtension(file).CompareTo(fa.fk.DI()) != 0 &&
                     Path.GetExtension(file).CompareTo(fa.fk.Di()) != 0
                )
            {
                throw new Exception(fa.fk.DJ());
            }
            FileStream fileStream;
            BinaryReader reader;
            int stringLength;
            try
            {
                // Check if it's a encrypted scenario file
                if (Path.GetExtension(file).ToLower() != fa.fk.Di())
                {
                    fileStream = File.OpenRead(file);
                    reader = new BinaryReader(fileStream);
                }
                else
                {
                    // Decrypt the file. Do not extract to file
                    CryptoAdapterNS.CryptoAdapter crypto = new CryptoAdapterNS.CryptoAdapter();
                    fileStream = null;
                    reader = new BinaryReader(crypto.decryptScenarioToMemoryStream(file));
                }
            }
            catch (Exception e)
            {
                NetDataLib.ClientWarningManager.get().reportException(e);
                return fa.fk.c();
            }

            stringLength = searchString.Length;

            // Each record starts with a 30-byte header: 18 skipped bytes, the data length, the
            // original compressed length, and the name and package lengths. The name bytes follow
            // the header.
            while (reader.PeekChar() != -1)
            {
                reader.BaseStream.Position += 18; // skip guids and version

                int lenOfData = reader.ReadInt32(); // length including patches
                int lenOfOriginalCompressedData = reader.ReadInt32();

                short lenOfName = reader.ReadInt16();
                short lenOfPackages = reader.ReadInt16();

                // A name of a different length is skipped together with its packages and data in
                // one step. A same-length wrong name has already consumed its name bytes, so only
                // packages and data are skipped.
                if (lenOfName == stringLength)
                {
                    if (System.Text.Encoding.UTF7.GetString(reader.ReadBytes(lenOfName)).Equals(searchString))
                    {
                        // The comment is the last lenOfOriginalCompressedData bytes of a
                        // lenOfData-byte span after the name; for example, with 120 and 100, 20
                        // bytes are skipped and 100 are read.
                        reader.BaseStream.Position += (lenOfData - lenOfOriginalCompressedData);
                        string retString = encoding.GetString(reader.ReadBytes(lenOfOriginalCompressedData));
                        reader.Close();
                        if (fileStream != null)
                            fileStream.Close();
                        return retString;
                    }
                    reader.BaseStream.Position += lenOfPackages + lenOfData;
                }
                else
                {
                    reader.BaseStream.Position += lenOfName + lenOfPackages + lenOfData;
                }

            }
            reader.Close();
            if (fileStream != null)
                fileStream.Close();
            // No matching record gives the fa.fk.c() value, the same as a file that could not be
            // opened.
            return fa.fk.c();
        }
    }
}
