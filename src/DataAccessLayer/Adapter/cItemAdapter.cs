/*
 * Forwards item reads and writes to a fresh cItemDataAccess<T> on each call, passes the caller's
 * IDataBase through unchanged, and returns whatever that call yields. Save is the only method that
 * combines steps: it looks up a row by ItemId, then either updates or inserts. Delete and the
 * single and collection reads work from a TStint<cItemField> condition set rather than an object.
 * The adapter keeps no fields, so calls need no particular order and one instance can serve many
 * of them.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.DataAccessLayer.Schema;
using vPOSCoreDataAccess.ObjectLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    /// <summary>
    /// cItem的Adpter。
    /// </summary>
    internal class cItemAdapter : IDisposable
    {
        #region Method


        /// <summary>
        /// 建立資料到資料庫。
        /// </summary>
        /// <typeparam name="cItem">cItem的型態。</typeparam>
        /// <param name="obj">要更新的物件。</param>
        /// <param name="DBBase">IDataBase介面。</param>
        /// <returns>成功回傳true，否則為false。</returns>
        internal bool Save<cItem>(cItem obj, IDataBase DBBase) where cItem : IcItem, new()
        {
            // Declared outside the try so the finally block can reach it; it stays null if the
            // constructor throws, and the null check below relies on that.
            cItemDataAccess<cItem> cItemDataAccess = null;
            bool result = false;

            // There is no catch, so a failure inside the data access reaches the caller as an
            // exception rather than as a false result.
            try
            {
                using (cItemDataAccess = new cItemDataAccess<cItem>())
                {
                    // The existence check filters on ItemId alone, so two objects with the same
                    // ItemId count as the same row: if a row with ItemId "A1" exists, saving
                    // another "A1" object updates it instead of adding a second.
                    TStint<cItemField> cItemStint = new TStint<cItemField>();
                    cItemStint.AddStint(cItemField.ItemId, obj.ItemId);

                    if (cItemDataAccess.CheckObject(cItemStint, DBBase))
                        result = cItemDataAccess.UpdateObject(obj, DBBase);
                    else
                        result = cItemDataAccess.InserObject(obj, DBBase);
                }
            }
            finally
            {
                if (cItemDataAccess != null)
                    cItemDataAccess.Dispose();
            }

            return result;
        }


        /// <summary>
        /// 建立cItem資料到資料庫。
        /// </summary>
        /// <typeparam name="cItem">cItem的型態。</typeparam>
        /// <param name="obj">要更新的物件。</param>
        /// <param name="DBBase">IDataBase介面。</param>
        /// <returns>成功回傳true，否則為false。</returns>
        internal bool Insert<cItem>(cItem obj, IDataBase DBBase) where cItem : IcItem, new()
        {
            cItemDataAccess<cItem> cItemDataAccess = null;
            bool result = false;

            try
            {
                using (cItemDataAccess = new cItemDataAccess<cItem>())
                {
                    result = cItemDataAccess.InserObject(obj, DBBase);
                }
            }
            finally
            {
                if (cItemDataAccess != null)
                    cItemDataAccess.Dispose();
            }

            return result;


        }


        /// <summary>
        /// 修改cItem資料。
        /// </summary>
        /// <typeparam name="cItem">cItem的型態。</typeparam>
        /// <param name="obj">要更新的物件。</param>
        /// <param name="DBBase">IDataBase介面。</param>
        /// <returns>成功回傳true，否則為false。</returns>
        internal bool Update<cItem>(cItem obj, IDataBase DBBase) where cItem : IcItem, new()
        {
            cItemDataAccess<cItem> cItemDataAccess = null;
            bool result = false;

            try
            {
                using (cItemDataAccess = new cItemDataAccess<cItem>())
                {
                    result = cItemDataAccess.UpdateObject(obj, DBBase);
                }
            }
            finally
            {
                if (cItemDataAccess != null)
                    cItemDataAccess.Dispose();

            }

            return result;
        }


        /// <summary>
        /// 刪除cItem資料。
        /// </summary>
        /// <param name="Stint">刪除條件。</param> 
        /// <returns>成功回傳true，否則為false。</returns>
        internal bool Delete(TStint<cItemField> Stint, IDataBase DBBase)
        {
            bool result = false;

            // Deleting needs only the condition set, so the data access is created for the
            // concrete TcItem type and the method takes no type argument.
            using (cItemDataAccess<TcItem> DataAccess = new cItemDataAccess<TcItem>())
            {
                result = DataAccess.DeleteObject(Stint, DBBase);
            }
            return result;
        }


        /// <summary>
        /// 讀取單筆cItem。
        /// </summary>
        /// <typeparam name="cItem">cItem的型態。</typeparam>
        /// <param name="Stint">查詢條件。</param>
        internal cItem GetcItem<cItem>(TStint<cItemField> Stint, IDataBase DBBase) where cItem : IcItem, new()
        {
            cItem result = default(cItem);

            using (cItemDataAccess<cItem> DataAccess = new cItemDataAccess<cItem>())
            {
                result = DataAccess.GetObject(Stint, DBBase);
            }
            return result;
        }


        /// <summary>
        /// 取得cItem集合。
        /// </summary>
        /// <typeparam name="cItem">cItem的型態。</typeparam>
        /// <returns>傳回cItem集合。</returns>
        internal Collection<cItem> GetcItems<cItem>(IDataBase DBBase) where cItem : IcItem, new()
        {
            Collection<cItem> result = null;

            using (cItemDataAccess<cItem> DataAccess = new cItemDataAccess<cItem>())
            {
                // The condition set is left empty, so no field value narrows the read.
                TStint<cItemField> Stint = new TStint<cItemField>();
                result = DataAccess.GetObjects(Stint, DBBase);
            }
            return result;
        }

        #endregion


        /// <summary>
        /// Nothing to release: the adapter owns no resources, and each data access it creates is
        /// disposed inside the method that made it.
        /// </summary>
        public void Dispose() { }
    }
}
