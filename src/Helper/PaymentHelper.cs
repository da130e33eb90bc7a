/*
 * Declares PaymentHelper as an empty class, internal by default, with no members.
 */
namespace InventoryManagement.Helper
{
    class PaymentHelper
    {
    }
}
