/*
 * Small shared helpers: Base64 over UTF-8 in both directions, the request's client address, a
 * GUID-based upload name and a date reformat. None keeps state.
 */
using System;
using System.IO;
using System.Text;
using System.Web;

namespace TordeNor
{
    public class Common_Code
    {
        public string EncodeTo64(string toEncode)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(toEncode));
        }

        public string DecodeFrom64(string encodedData)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(encodedData));
        }

        public string Get_IP()
        {
            // Needs a live request, because HttpContext.Current is null outside one.
            return HttpContext.Current.Request.UserHostAddress;
        }

        public string GetUniqueFileName(string fileName)
        {
            // Returns 32 hex digits plus the lower-cased extension, so "Photo.JPG" becomes a GUID
            // ending in ".jpg", and a name without an extension gets the bare GUID.
            return Guid.NewGuid().ToString("N") + Path.GetExtension(fileName).ToLower();
        }

        // dd/MM/yyyy as typed on the page, into the yyyy-MM-dd the database takes.
        public string getdateddMMYYYY(string date)
        {
            // ParseExact throws FormatException unless the text matches the pattern; for example
            // "05/03/2020" gives "2020-03-05".
            return DateTime.ParseExact(date, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");
        }
    }
}
