using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace FENVITEC.IP.Database.FileBased.Protection
{
   /// <summary>
   /// An unlock token file: UTF-8 lines "Name=Value" (SystemId, LinkToSystemId, CreationDate,
   /// LimitedLife, ExpiryDate, dates in ISO 8601) followed by the 128-byte signature, which
   /// DataProtector checks before the token is read.
   /// </summary>
   internal class Token
   {
      private const int signatureSize = 128;

      public string SystemId { get; private set; }

      public bool LinkToSystemId { get; private set; }

      public DateTime CreationDate { get; private set; }

      public bool LimitedLife { get; private set; }

      public DateTime ExpiryDate { get; private set; }

      /// <summary>
      /// False when the file is too short, or when a value does not parse, the creation date is
      /// missing, or a limited token has no expiry date.
      /// </summary>
      public bool LoadFromFile(string path)
      {
         byte[] bytes = File.ReadAllBytes(path);
         if (bytes.Length <= signatureSize)
            return false;
         bool hasCreationDate = false, hasExpiryDate = false;
         foreach (string line in Encoding.UTF8.GetString(bytes, 0, bytes.Length - signatureSize).Split('\n'))
         {
            int separator = line.IndexOf('=');
            if (separator < 0)
               continue;
            string value = line.Substring(separator + 1).Trim();
            bool flag;
            DateTime date;
            switch (line.Substring(0, separator).Trim())
            {
               case "SystemId":
                  SystemId = value;
                  break;
               case "LinkToSystemId":
                  if (!bool.TryParse(value, out flag))
                     return false;
                  LinkToSystemId = flag;
                  break;
               case "LimitedLife":
                  if (!bool.TryParse(value, out flag))
                     return false;
                  LimitedLife = flag;
                  break;
               case "CreationDate":
                  if (!DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date))
                     return false;
                  CreationDate = date;
                  hasCreationDate = true;
                  break;
               case "ExpiryDate":
                  if (!DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date))
                     return false;
                  ExpiryDate = date;
                  hasExpiryDate = true;
                  break;
            }
         }
         return hasCreationDate && (hasExpiryDate || !LimitedLife);
      }
   }
}
