using System;
using System.Data.Common;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// Members are numbered consecutively from zero, so each value stands for one column; combining
    /// values with a bitwise OR does not give a distinct set of columns.
    /// </summary>
    [Flags]
        public enum cItemPointField
        {
        /// <summary>
        /// ItemId
        /// </summary>
            ItemId = 0,
        /// <summary>
        /// PointSpent
        /// </summary>
            PointSpent = 1,
        /// <summary>
        /// PointVal
        /// </summary>
            PointVal = 2,
        /// <summary>
        /// PointId
        /// </summary>
            PointId = 3,
        }
}
