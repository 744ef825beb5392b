/*
 * Holds one area record as eleven string values in memory, each exposed through a get/set property
 * that stores and returns its value unchanged; nothing here reads or writes a database, and no
 * property validates, trims or defaults its value, so an unset property reads as null.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;


namespace Bussiness.Object.System
{
    /// <summary>
    /// 业务对象：区域
    /// </summary>
    public class basAreas
    {
        /// <summary>
        /// Backing fields, one per property below; no constructor assigns them, so a new instance
        /// has every one of them null until a caller sets the matching property.
        /// </summary>
        private string mstrAreaNo;
        private string mstrAreaName;
        /// <summary>
        /// Stored as free text; nothing in this class checks it against any AreaNo, so any link
        /// between records has to be kept by the caller.
        /// </summary>
        private string mstrParentNo;
        /// <summary>
        /// Type is a free-form string here, with no fixed set of allowed values enforced by this
        /// class.
        /// </summary>
        private string mstrType;
        private string mstrAddress;
        private string mstrTel;
        private string mstrFaxNo;
        private string mstrPostalCode;
        private string mstrEmail;
        private string mstrWorkFunction;
        private string mstrMemo;
        /// <summary>
        /// 区域编号
        /// </summary>
        public string AreaNo
        {
            get
            {
                return mstrAreaNo;
            }
            set
            {
                // The setter accepts null, empty or padded strings as given, so callers that need
                // a non-empty area number must check it themselves.
                mstrAreaNo = value;
            }
        }
        /// <summary>
        /// 区域名称
        /// </summary>
        public string AreaName
        {
            get
            {
                return mstrAreaName;
            }
            set
            {
                mstrAreaName = value;
            }
        }
        /// <summary>
        /// 父编号
        /// </summary>
        public string ParentNo
        {
            get
            {
                return mstrParentNo;
            }
            set
            {
                mstrParentNo = value;
            }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string Type
        {
            get
            {
                return mstrType;
            }
            set
            {
                mstrType = value;
            }
        }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address
        {
            get
            {
                return mstrAddress;
            }
            set
            {
                mstrAddress = value;
            }
        }
        /// <summary>
        /// 电话
        /// </summary>
        public string Tel
        {
            // Tel, FaxNo, PostalCode and Email are kept as plain strings with no format check, so
            // any text a caller sets is returned later exactly as given.
            get
            {
                return mstrTel;
            }
            set
            {
                mstrTel = value;
            }
        }
        /// <summary>
        /// 传真
        /// </summary>
        public string FaxNo
        {
            get
            {
                return mstrFaxNo;
            }
            set
            {
                mstrFaxNo = value;
            }
        }
        /// <summary>
        /// 邮政编码
        /// </summary>
        public string PostalCode
        {
            get
            {
                return mstrPostalCode;
            }
            set
            {
                mstrPostalCode = value;
            }
        }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email
        {
            get
            {
                return mstrEmail;
            }
            set
            {
                mstrEmail = value;
            }
        }
        /// <summary>
        /// 职能
        /// </summary>
        public string WorkFunction
        {
            get
            {
                return mstrWorkFunction;
            }
            set
            {
                mstrWorkFunction = value;
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            get
            {
                return mstrMemo;
            }
            set
            {
                mstrMemo = value;
            }
        }

    }

}
