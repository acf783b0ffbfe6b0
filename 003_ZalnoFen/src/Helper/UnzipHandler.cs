/*
 * Extracts one zip archive into a destination folder and reports the outcome through an
 * UnzipCompletionCallback carrying the product id. Every entry path is resolved and must fall
 * inside the destination, or the whole extraction fails. On success the zip is deleted and the
 * callback gets true. On any exception the zip and the partly written folder are both deleted, the
 * message is logged and the callback gets false. Removing the folder matters because
 * FileDownloader treats an existing folder as already extracted.
 */
using System;
using System.IO;
using System.IO.Compression;
using Newtonsoft.Json;
using static ZalnoFen.Helper.FileDownloader;

namespace ZalnoFen.Helper
{
	public class UnzipHandler
	{
		private string _destinationPath;
		private string _zipFilePath;
		private UnzipCompletionCallback _callback;
		private int _productId;

		public UnzipHandler(string destination, string zipfile, UnzipCompletionCallback callback, int id = -1)
		{
			_destinationPath = destination;
			_zipFilePath = zipfile;
		    _callback = callback;
            _productId = id;
		}

		public void UnzipContent()
		{
            try
            {
                using (FileStream fs = new FileStream(_zipFilePath, FileMode.Open))
                {

                    using (ZipArchive archive = new ZipArchive(fs, ZipArchiveMode.Read))
                    {
                        // The root gets a trailing separator, so a sibling folder such as
                        // /docs/12b cannot pass a prefix test against /docs/12.
                        string destinationRoot = Path.GetFullPath(_destinationPath);
                        if (!destinationRoot.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                        {
                            destinationRoot += Path.DirectorySeparatorChar;
                        }

                        foreach (ZipArchiveEntry entry in archive.Entries)
                        {
                            string entryPath = Path.GetFullPath(Path.Combine(_destinationPath, entry.FullName));
                            // Appending a separator to the entry lets the root itself pass. An
                            // entry named ../13/a.txt under /docs/12 resolves to /docs/13/a.txt
                            // and is rejected. So is an absolute entry name, which Path.Combine
                            // keeps as given.
                            if (!(entryPath + Path.DirectorySeparatorChar).StartsWith(destinationRoot, StringComparison.Ordinal))
                            {
                                throw new IOException("Archive entry is outside the destination folder: " + entry.FullName);
                            }

                            string strDirectory = Path.GetDirectoryName(entry.FullName);
                            string fileName = Path.GetFileName(entry.FullName);

                            strDirectory = Path.Combine(_destinationPath, strDirectory);
                            if (strDirectory.Length > 0)
                            {
                                Directory.CreateDirectory(strDirectory);
                            }

                            // Directory entries end with a separator and have no file name, so
                            // only their folder is created.
                            if (fileName != String.Empty)
                            {
                                using (BinaryReader reader = new BinaryReader(entry.Open()))
                                {
                                    using (BinaryWriter writer = new BinaryWriter(File.Create(entryPath)))
                                    {
                                        int inRead;
                                        byte[] curByte = new byte[1024];

                                        // Copies in 1024-byte chunks until Read returns 0 at the
                                        // end of the entry.
                                        while ((inRead = reader.Read(curByte, 0, 1024)) > 0)
                                        {
                                            writer.Write(curByte, 0, inRead);
                                        }
                                        writer.Close();
                                        reader.Close();
                                    }
                                }
                            }
                        }
                        
                        string dest = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/ipchealth/" + _productId.ToString() + "/manifest.json";
                        if (File.Exists(dest))
                        {
                            var jsonContent = File.ReadAllText(dest);
						}
                    }
                }

                DeleteZip(_zipFilePath);
                _callback?.Invoke(true, _productId);
            }
            catch(Exception ex)
            {
                DeleteZip(_zipFilePath);
                // The recursive delete clears partial output, so a later Download does not mistake
                // it for a finished extraction.
                if (Directory.Exists(_destinationPath))
                {
                    Directory.Delete(_destinationPath,true);
                }

                ZalnoFen.CommonUtils.GetInstance().LogEvent("Unzip Exception", new System.Collections.Generic.Dictionary<string, String>() {
                    { @"Exception", ex.Message }
                });
                _callback?.Invoke(false, _productId);
            }
			

		}

		private void DeleteZip(string zipPath)
		{
			if (File.Exists(zipPath))
			{
				File.Delete(zipPath);
			}
		}
	}
}
