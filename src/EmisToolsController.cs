/*
 * Three download actions each pack the top-level files of one folder under the site's Content path
 * into a zip archive held in memory and send it back as an attachment. Each one builds the archive
 * inside a using block, sets the response headers, saves the archive to a MemoryStream, then
 * rewinds that stream before handing it to the result.
 */
using Ionic.Zip;
using System;
using System.Web;
using System.IO;
using System.Web.Mvc;

namespace WebApplication1.Controllers
{
    public class EmisToolsController : Controller
    {
        // GET: EmisTools
        public ActionResult Index()
        {            
            return View();
        }

        /// <summary>
        /// Only files directly in the folder are added, so subfolders are skipped. An empty folder
        /// gives a zip holding just the empty Files entry, and a missing folder makes
        /// Directory.GetFiles throw.
        /// </summary>
        public FileResult DownloadFiles()
        {
            string contentType = "application/octet-stream";

            // ******************************To download files as zip
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            using (ZipFile zip = new ZipFile())
            {
                zip.AddDirectoryByName("Files");
                var path = Server.MapPath("/Content/Checktool");
                string[] filenames = Directory.GetFiles(path);
                foreach (var filename in filenames)
                {
                    // The second argument puts each file inside the archive's Files folder instead
                    // of keeping its path on disk.
                    zip.AddFile(filename, "Files");
                }
                Response.ClearContent();
                Response.ClearHeaders();
                // The result below is built without a download name, so this header alone names
                // the saved file.
                Response.AppendHeader("content-disposition", "attachment; filename=SAMSChecktoolVersion18.0.0.zip");
                zip.Save(ms);
            }
            // Saving leaves the position at the end of the stream; without rewinding, the response
            // would send no bytes.
            ms.Position = 0;
            
            return new FileStreamResult(ms, contentType);
        }

        /// <summary>
        /// Follows the same steps as DownloadFiles, but for the feedback folder.
        /// </summary>
        public FileResult DownloadFeedbacksFiles()
        {
            string contentType = "application/octet-stream";

            // ******************************To download files as zip
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            using (ZipFile zip = new ZipFile())
            {
                zip.AddDirectoryByName("Files");
                var path = Server.MapPath("/Content/Feedbackfiles");
                string[] filenames = Directory.GetFiles(path);
                foreach (var filename in filenames)
                {
                    zip.AddFile(filename, "Files");
                }
                Response.ClearContent();
                Response.ClearHeaders();
                Response.AppendHeader("content-disposition", "attachment; filename=NW-FEEDBACK-FILES.zip");
                zip.Save(ms);
            }
            ms.Position = 0;

            return new FileStreamResult(ms, contentType);
        }

        /// <summary>
        /// Follows the same steps for the SA-SAMS folder; the quotes in its header keep the space
        /// in the file name.
        /// </summary>
        public FileResult DownloadSAMS()
        {
            string contentType = "application/octet-stream";

            // ******************************To download files as zip
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            using (ZipFile zip = new ZipFile())
            {
                zip.AddDirectoryByName("Files");
                var path = Server.MapPath("/Content/SA-SAMS");
                string[] filenames = Directory.GetFiles(path);
                foreach (var filename in filenames)
                {
                    zip.AddFile(filename, "Files");
                }
                Response.ClearContent();
                Response.ClearHeaders();
                Response.AppendHeader("content-disposition", "attachment; filename=\"SA-SAMS 23.3.0.zip\"");
                zip.Save(ms);
            }
            ms.Position = 0;

            return new FileStreamResult(ms, contentType);
        }
    }
}
