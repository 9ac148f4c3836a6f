using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Text;
using System.Drawing.Imaging;
using Velbenix.Properties;

namespace Velbenix
{
    class ClippingHistory
    {
        string HistoryLocation = "";
        private bool CanSaveHistory = true;
        public bool WasLimitExceeded;
        public ClippingHistory(string pathToApplication)
        {
            // The folder sits beside the executable; the trailing separator lets file names be
            // appended directly.
            HistoryLocation = Path.Combine(Path.GetDirectoryName(pathToApplication), "History") + Path.DirectorySeparatorChar;
            if (!Directory.Exists(HistoryLocation))
            {
                try
                {
                    //Create and catch the DirectoryInfo object.
                    DirectoryInfo d = Directory.CreateDirectory(HistoryLocation);

                    //If the user has permissions to create the Directory.
                    if (!d.Exists)
                    {
                        //Disable History Timestamping
                        CanSaveHistory = false;
                    }
                }
                catch (Exception)
                {
                    //Problem creating the "History" directory.
                    CanSaveHistory = false;
                }
            }


        }

        public void Save(Bitmap clipImage)
        {
            //if we have issues with saving historys then just dont even bother.
            if (!CanSaveHistory)
            {
                return;
            }
            // Reset before trying, so a failed save leaves this false rather than carrying over
            // the last result.
            WasLimitExceeded = false;
            try
            {
                //history clipping identified by random
                string path = HistoryLocation + getRandomString(15) + ".png";
                clipImage.Save(path, ImageFormat.Png);

                // The count covers every file in the folder, not just saved clippings, so other
                // files there use up the limit too.
                string[] FilesArray = Directory.GetFiles(HistoryLocation);
                if (FilesArray.Length > Settings.Default.ClippingHistoryCount)
                {
                    IComparer compare = new FileComparer(CompareBy.DateModified);
                    // Sorting puts the file the comparer ranks first at index 0, and only that one
                    // file is deleted, so one save can remove at most one file even if the folder
                    // is further over the limit.
                    Array.Sort(FilesArray, compare);
                    File.Delete(FilesArray[0]);
                    WasLimitExceeded = true;
                }
            }
            catch (Exception)
            {
                //Image failed to save for some reason or another. it wasnt anything actionable, though.
            }
        }

        public string getRandomString(int size)
        {
            StringBuilder builder = new StringBuilder();
            // A new Random is seeded from the clock on each call, so calls close together can
            // produce the same name and overwrite an earlier clipping.
            Random random = new Random();
            char ch;
            for (int i = 0; i < size; i++)
            {
                // NextDouble is below 1, so 26 * x + 65 stays in 65..90, the uppercase letters A
                // to Z.
                ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
                builder.Append(ch);
            }
            return builder.ToString();
        }

        //Cleans the history folder for storage
        public void Clean()
        {
            try
            {
                // Only these four extensions are removed; files of any other type stay in the
                // folder.
                string filetype = "*.jpg;*.png;*.gif;*.bmp";

                List<String> files = new List<string>();


                var filetypelist = filetype.Split(';');
                foreach (string filetyp in filetypelist)
                {
                    string[] subFiles = Directory.GetFiles(HistoryLocation, filetyp);
                    files.AddRange(subFiles);
                }
                foreach(string filename in files)
                {
                    File.Delete(filename);
                }

            }
            catch (Exception )
            {
                //directory wasnt found or didn't exist or wasnt writeable. just return.
            }
            
        }


    }
}
