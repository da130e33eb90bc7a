/*
 * Extension methods that flatten a list into tabular data. ToDataTable reads properties through
 * TypeDescriptor, while ToDataSet uses reflection and also handles lists of plain values. Both
 * build the columns from the element type first, then fill one row per item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;

namespace InventoryManagement.Helper
{
    public static class DataTableConverter
    {
        public static DataTable ToDataTable<T>(this IList<T> data)
        {
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();

            for (int i = 0; i < props.Count; i++)
            {
                PropertyDescriptor prop = props[i];
                // DataColumn cannot hold Nullable<T>, so a nullable property such as int? becomes
                // an int column, and its nulls are stored as DBNull below.
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }
            
                // An empty list still yields a table with all columns and no rows.
                foreach (T item in data)
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < props.Count; i++)
                    {
                        PropertyDescriptor prop = props[i];
                        row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                    }
                    table.Rows.Add(row);
                }
           

            
            return table;
        }

        public static DataSet ToDataSet<T>(this IList<T> list, string datatsetName)
        {
            Type elementType = typeof(T);
            DataSet dataSet = new DataSet();
            DataTable dt = new DataTable();
            dataSet.Tables.Add(dt);

            //add a column to table for each public property on T
            if (elementType.IsValueType)
            {
                Type underlyingType = Nullable.GetUnderlyingType(elementType) ?? elementType;

                dt.Columns.Add(elementType.Name, underlyingType);
            }
            else
            {
                // GetProperties returns the public properties, and the same call below supplies
                // the values, so columns and cells line up by name.
                foreach (var propInfo in elementType.GetProperties())
                {
                    Type ColType = Nullable.GetUnderlyingType(propInfo.PropertyType) ?? propInfo.PropertyType;

                    dt.Columns.Add(propInfo.Name, ColType);
                }
            }
            //go through each property on T and add each value to the table
            foreach (T item in list)
            {
                DataRow row = dt.NewRow();

                if (elementType.IsValueType)
                {
                    row[elementType.Name] = item;
                }
                else
                {
                    foreach (var propInfo in elementType.GetProperties())
                    {
                        row[propInfo.Name] = propInfo.GetValue(item, null) ?? DBNull.Value;
                    }
                }

                dt.Rows.Add(row);
            }
            // The inner table keeps its default name; only the DataSet gets the given name.
            dataSet.DataSetName = datatsetName;
            return dataSet;
        }
    }
}
