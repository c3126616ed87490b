/*
 * Converts between files and base64 text. EncodeXmlFile reads a whole file into memory and encodes
 * it, reporting failure through its return value. DecodeBase64ToFile writes decoded bytes to a
 * file and lets its exceptions propagate.
 */
using System;
using System.Windows.Forms;

using System.IO;

namespace WispBuilder
{
    public class Tools
    {
        public Tools()
        {
        }

        /// <summary>
        /// Returns "" on success with the encoded text in the out parameter. On failure it returns
        /// an error message and the out parameter stays "".
        /// </summary>
        public static string EncodeXmlFile(string fileToEncode, out string resultingBase64Text)
        {
            resultingBase64Text = "";
            FileStream fileStreamToEncode = null;

            try
            {
                // Open Input stream of bytes from file to be base64 encoded
                fileStreamToEncode = new FileStream(fileToEncode, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryReader binaryReader = new BinaryReader(fileStreamToEncode);

                // Open output stream
                MemoryStream memoryStreamEncodedData = new MemoryStream();

                // Do the encoding
                bool bEOS = false;  // bEOS = "end-of-stream"
                // The file is copied in 1024-byte chunks into a memory stream before encoding.
                byte[] bytesFileOrig = new byte[1024];
                int nBytesInBuffer;
                do
                {
                    nBytesInBuffer = binaryReader.Read(bytesFileOrig, 0, 1024);
                    memoryStreamEncodedData.Write(bytesFileOrig, 0, nBytesInBuffer);
                    // The loop stops on the first read shorter than 1024 bytes. A 2500-byte file
                    // reads 1024, 1024, then 452 and stops. A file of exactly 2048 bytes needs a
                    // third read that returns 0.
                    bEOS = ((1024 > nBytesInBuffer) ? true : false);
                }
                while (false == bEOS);

                // Convert to base64
                resultingBase64Text = Convert.ToBase64String(memoryStreamEncodedData.GetBuffer(),
                                                             0,
                                                             (int)memoryStreamEncodedData.Length);

            }
            catch (System.Exception e)
            {
                // ERROR
                string strMessage = SR.ErrorBase64;
                // The out parameter is assigned only after encoding, so it is still "" here.
                strMessage += e.Message + "\n";
                return strMessage;
            }
            finally
            {
                // The file is released whether or not the encoding succeeded.
                if (fileStreamToEncode != null)
                    fileStreamToEncode.Close();
            }

            return "";
        }

        public static void DecodeBase64ToFile(string fileToWrite, string base64String)
        {
            // Invalid base64 throws FormatException here, before the target file is created or
            // truncated.
            byte[] converted = Convert.FromBase64String(base64String);
            // FileMode.Create replaces any existing file at this path.
            using (FileStream fs = new FileStream(fileToWrite, FileMode.Create, FileAccess.Write))
            {
                fs.Write(converted,0,converted.Length);
                fs.Close();
            }
        }
    }
}
