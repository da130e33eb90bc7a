/*
 * Declares price-type codes and a static holder for the signed-in user's details.
 */
namespace InventoryManagement
{


    public enum PaymentTypeEnum
    {
        Retail = 1,
        WholeSale = 2,
        Special = 3
    }

    /// <summary>
    /// Its fields are static and writable; UserAccessHelper.IsAllowed reads UserID from here.
    /// </summary>
    public static class LoginInfo
    {
        public static int UserID;
        public static int UserLevelID;
        public static string UserName;
        public static string Fullname;
        public static string UserLevel;
        public static string Address;
        public static string ContactNo;
        public static bool IsLogged;
    }

}
