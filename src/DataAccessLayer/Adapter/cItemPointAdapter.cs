/*
 * Passes cItemPoint records to a new cItemPointDataAccess<T> on each call, uses the IDataBase the
 * caller supplies, and returns that call's outcome. Insert and Update are separate and make no
 * existence check, so the caller chooses between them. Delete and the reads are driven by a
 * TStint<cItemPointField> condition set. The adapter keeps no state between calls.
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
    /// cItemPoint的Adpter。
    /// </summary>
    internal class cItemPointAdapter : IDisposable
    {
        #region Method




        /// <summary>
        /// 新增cItemPoint資料。
        /// </summary>
        /// <typeparam name="cItemPoint">cItemPoint的型態。</typeparam>
        /// <param name="obj">要更新的物件。</param>
        /// <param name="DBBase">IDataBase介面。</param>
        /// <returns>成功回傳true，否則為false。</returns>
        internal bool Insert<cItemPoint>(cItemPoint obj, IDataBase DBBase) where cItemPoint : IcItemPoint, new()
        {
            // Declared before the try so finally can dispose it; it is still null if construction
            // throws.
            cItemPointDataAccess<cItemPoint> cItemPointDataAccess = null;
            bool result = false;

            try
            {
                using (cItemPointDataAccess = new cItemPointDataAccess<cItemPoint>())
                {
                    // The returned bool comes straight from InserObject; an exception there is not
                    // caught and reaches the caller.
                    result = cItemPointDataAccess.InserObject(obj, DBBase);
                }
            }
            finally
            {
                if (cItemPointDataAccess != null)
                    cItemPointDataAccess.Dispose();
            }

            return result;


        }


        /// <summary>
        /// 修改cItemPoint資料。
        /// </summary>
        /// <typeparam name="cItemPoint">cItemPoint的型態。</typeparam>
        /// <param name="obj">要更新的物件。</param>
        /// <param name="DBBase">IDataBase介面。</param>
        /// <returns>成功回傳true，否則為false。</returns>
        internal bool Update<cItemPoint>(cItemPoint obj, IDataBase DBBase) where cItemPoint : IcItemPoint, new()
        {
            cItemPointDataAccess<cItemPoint> cItemPointDataAccess = null;
            bool result = false;

            try
            {
                using (cItemPointDataAccess = new cItemPointDataAccess<cItemPoint>())
                {
                    // Same pattern as Insert, with UpdateObject supplying the result.
                    result = cItemPointDataAccess.UpdateObject(obj, DBBase);
                }
            }
            finally
            {
                if (cItemPointDataAccess != null)
                    cItemPointDataAccess.Dispose();

            }

            return result;
        }


        /// <summary>
        /// 刪除cItemPoint資料。
        /// </summary>
        /// <param name="Stint">刪除條件。</param> 
        /// <returns>成功回傳true，否則為false。</returns>
        internal bool Delete(TStint<cItemPointField> Stint, IDataBase DBBase)
        {
            bool result = false;

            // Only the condition set is needed to delete, so the concrete TcItemPoint type is used
            // and the method is not generic.
            using (cItemPointDataAccess<TcItemPoint> DataAccess = new cItemPointDataAccess<TcItemPoint>())
            {
                result = DataAccess.DeleteObject(Stint, DBBase);
            }
            return result;
        }


        /// <summary>
        /// 讀取單筆cItemPoint。
        /// </summary>
        /// <typeparam name="cItemPoint">cItemPoint的型態。</typeparam>
        /// <param name="Stint">查詢條件。</param>
        internal cItemPoint GetcItemPoint<cItemPoint>(TStint<cItemPointField> Stint, IDataBase DBBase) where cItemPoint : IcItemPoint, new()
        {
            // Overwritten by GetObject's return value; on a normal path this initial default is
            // never what gets returned.
            cItemPoint result = default(cItemPoint);

            using (cItemPointDataAccess<cItemPoint> DataAccess = new cItemPointDataAccess<cItemPoint>())
            {
                result = DataAccess.GetObject(Stint, DBBase);
            }
            return result;
        }


        /// <summary>
        /// 取得cItemPoint集合。
        /// </summary>
        /// <typeparam name="cItemPoint">cItemPoint的型態。</typeparam>
        /// <returns>傳回cItemPoint集合。</returns>
        internal Collection<cItemPoint> GetcItemPoints<cItemPoint>(IDataBase DBBase) where cItemPoint : IcItemPoint, new()
        {
            Collection<cItemPoint> result = null;

            using (cItemPointDataAccess<cItemPoint> DataAccess = new cItemPointDataAccess<cItemPoint>())
            {
                // Empty condition set, so the read is not filtered by any field.
                TStint<cItemPointField> Stint = new TStint<cItemPointField>();
                result = DataAccess.GetObjects(Stint, DBBase);
            }
            return result;
        }

        #endregion


        /// <summary>
        /// No resources are held, so disposing the adapter does nothing.
        /// </summary>
        public void Dispose() { }
    }
}
