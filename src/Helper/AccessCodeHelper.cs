/*
 * Generates random four-character access codes from uppercase letters and digits using a
 * cryptographic generator. It also marks a stored code as used by the logged-in user at the
 * current time.
 */
using InventoryManagement.Model;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace InventoryManagement.Helper
{
    public class AccessCodeHelper
    {
        private static InventoryManagementEntities db;
        private static readonly RandomNumberGenerator random = RandomNumberGenerator.Create();

        public static string RandomString()
        {

            int length = 4;
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            return new string(Enumerable.Repeat(chars, length)
                .Select(s => s[NextIndex(s.Length)]).ToArray());
        }

        private static int NextIndex(int max)
        {
            byte[] buffer = new byte[1];
            // Rejection sampling keeps each index equally likely. For 36 characters the limit is
            // 252, so bytes 252 to 255 are redrawn instead of skewing toward the first four
            // characters.
            int limit = 256 - (256 % max);
            do
            {
                random.GetBytes(buffer);
            }
            while (buffer[0] >= limit);
            return buffer[0] % max;
        }

        public static void UpdateCode(string code)
        {
            // The shared context is replaced on each call so the lookup reads current rows.
            db = new InventoryManagementEntities();
            var objCode = db.AccessCodes.Where(a => a.CodeGenerated == code).FirstOrDefault();
            objCode.IsUsed = true;
            objCode.UsedBy = LoginInfo.Fullname;
            objCode.UsedDate = DateTime.Now;
            db.SaveChanges();
        }
    }
}
