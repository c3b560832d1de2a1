/*
 * Copies a file into a Temp folder under savePath, drops its first 20 bytes and lowers every later
 * byte by one, then returns the copy's path. An empty string comes back when the source cannot be
 * opened or an earlier copy cannot be deleted, so callers must check for it before using the
 * result.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Windows.Forms;


namespace SG2008
{
    public static class Crypting
    {
        public static string decryptFile(String path, String savePath)
        {
            string extension = Path.GetExtension(path);
            // Takes the text after the last backslash; with no backslash LastIndexOf gives -1, so
            // Substring(0, Length) keeps the whole path.
            string fileName = path.Substring(path.LastIndexOf("\\") + 1, path.Length - path.LastIndexOf("\\") - 1);

            FileStream fsInput;

            try
            {
                fsInput = File.OpenRead(path);
            }
            catch
            {
                return string.Empty;
            }


            // The 20 ASCII bytes only size the buffer, so the first Read consumes the file's
            // leading 20 bytes and they never reach the copy.
            String decryptedOutput = String.Empty.PadLeft(20, 'O');
            byte[] buff = StrToByteArray(decryptedOutput);
            fsInput.Read(buff, 0, buff.Length);

            string tempFilePath = savePath + "\\Temp\\" + fileName;

            bool fileIsInUse = false;

            // A failed delete is taken to mean the earlier copy is still open elsewhere.
            if (File.Exists(tempFilePath))
            {
                try
                {
                    File.Delete(tempFilePath);
                }

                catch
                {
                    fileIsInUse = true;
                }
            }

            if (fileIsInUse)
            {
                fsInput.Close();
                MessageBox.Show("The file seems to be already open. Please close the file before opening it again.", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tempFilePath = string.Empty;
            }
            else
            {
                Directory.CreateDirectory(savePath + "\\Temp\\");
                FileStream fsOut = File.Create(tempFilePath);
                int bytesRead;
                while ((bytesRead = fsInput.Read(buff, 0, buff.Length)) != 0)
                {
                    for (int i = 0; i < bytesRead; i++)
                    {
                        // Byte arithmetic wraps, so 0 comes back as 255.
                        buff[i] -= 1;
                    }

                    try
                    {
                        fsOut.Write(buff, 0, bytesRead);
                    }
                    catch
                    {
                        ;
                    }
                }

                fsInput.Close();
                fsOut.Close();
            }
            return tempFilePath;
        }

        static byte[] StrToByteArray(string str)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }

        static string ByteArrayToStr(byte[] arr)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetString(arr);
        }
    }
}
