/*
 * Declares an empty internal class with no fields or methods.
 */
using InventoryManagement.Model;

namespace InventoryManagement.Helper
{
    class SysConfig
    {
       
    }
}
