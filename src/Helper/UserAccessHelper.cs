/*
 * Answers access questions by querying user and permission tables through one static data context,
 * which each method disposes and recreates first so that results reflect current rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using InventoryManagement.Model;


namespace InventoryManagement.Helper
{
    public class UserAccessHelper
    {
        private static InventoryManagementEntities db;

        /// <summary>
        /// Returns true only when a user with this id exists and has UserLevelID 1; a missing user
        /// gives false.
        /// </summary>
        public static bool IsAdmin(int userId)
        {
            if (db != null)
            {
                db.Dispose();
            }
            db = new InventoryManagementEntities();
            C_Users user = db.C_Users.Where(a => a.UserID == userId).FirstOrDefault();

            //User Type 1 = Admin
            if (user != null && user.UserLevelID == 1)
            {
                return true;
            }

            return false;

        }
        /// <summary>
        /// Checks the signed-in user in LoginInfo.UserID, so LoginInfo must be filled first. Having
        /// no permission row, or any exception thrown by the lookup, gives false.
        /// </summary>
        public static bool IsAllowed(string module)
        {
            if (db != null)
            {
                db.Dispose();
            }
            db = new InventoryManagementEntities();
            try
            {
                C_refPermissionModules mod = db.C_refPermissionModules.Where(a => a.Module == module).FirstOrDefault();
                List<C_UsersPermission> SysMods = db.C_UsersPermission.Where(a => a.UserID == LoginInfo.UserID && a.ModuleID == mod.ModuleID).ToList();
                
                if (SysMods.Any())
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
