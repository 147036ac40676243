/*
 * Holds one disk partition's name and space figures, and reports whether that partition holds the
 * Windows directory. The space figures are not derived from each other here. FreeSpace, UseSpace,
 * SumSpace and UsePercent are each set on their own by callers, so keeping them consistent is up
 * to the caller.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 磁盘的属性列表
    /// </summary>
    public class HardDiskPartition
    {
        /// <summary>
        /// Backing fields, which each property reads and writes directly with no checks.
        /// </summary>
        private String _PartitionName;
        private Double _FreeSpace;
        private Double _SumSpace;
        private Double _UseSpace;
        private Double _UsePercent;

        /// <summary>
        /// 可用空间
        /// </summary>
        public Double FreeSpace
        {
            get { return _FreeSpace; }
            set { _FreeSpace = value; }
        }

        /// <summary>
        /// 已用空间
        /// </summary>
        public Double UseSpace
        {
            get { return _UseSpace; }
            set { _UseSpace = value; }
        }

        /// <summary>
        /// 已用百分比
        /// </summary>
        public Double UsePercent
        {
            get { return _UsePercent; }
            set { _UsePercent = value; }
        }

        /// <summary>
        /// 总空间
        /// </summary>
        public Double SumSpace
        {
            get { return _SumSpace; }
            set { _SumSpace = value; }
        }

        /// <summary>
        /// 分区名
        /// </summary>
        public String PartitionName
        {
            get { return _PartitionName; }
            set { _PartitionName = value; }
        }

        /// <summary>
        /// 是否为系统分区
        /// </summary>
        public Boolean IsPrimary
        {
            get
            {
                // Remove(2) keeps the drive prefix of the windir path, so "C:\Windows" gives "C:".
                // The match is exact and case-sensitive, so PartitionName must be stored in that
                // form, e.g. "C:" rather than "C:\" or "c:".
                if (Environment.GetEnvironmentVariable("windir").Remove(2) == _PartitionName)
                {
                    return true;
                }
                return false;
            }
        }
    }

}
