/*
 * Declares an enum whose members reuse the underlying values of the matching SqlDbType members, so
 * casting one to the other keeps the same column type.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace InventoryManagement
{
    public enum DbTypeDAL
    {
        Int = SqlDbType.Int,
        SmallInt = SqlDbType.SmallInt,
        BigInt = SqlDbType.BigInt,
        Decimal = SqlDbType.Decimal,
        Bit = SqlDbType.Bit,
        Money = SqlDbType.Money,
        VarChar = SqlDbType.VarChar,
        NVarChar = SqlDbType.NVarChar,
        DateTime = SqlDbType.DateTime,
        SmallDateTime = SqlDbType.SmallDateTime,
        UniqueIdentifier = SqlDbType.UniqueIdentifier

    };
}
