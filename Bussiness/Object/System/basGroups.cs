/*
 * Holds one company group record as eleven strings, with the same field layout as the area record
 * but keyed by GroupNo and GroupName; each property simply stores and returns its backing field
 * with no validation, trimming or defaulting.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;


namespace Bussiness.Object.System
{
    /// <summary>
    /// 业务对象：公司组
    /// </summary>
    public class basGroups
    {
        /// <summary>
        /// Backing fields start null because no constructor assigns them; each is written only
        /// through its matching property.
        /// </summary>
        private string mstrGroupNo;
        private string mstrGroupName;
        /// <summary>
        /// ParentNo is free text; nothing in this class checks that it matches any GroupNo.
        /// </summary>
        private string mstrParentNo;
        private string mstrType;
        private string mstrAddress;
        private string mstrTel;
        private string mstrFaxNo;
        private string mstrPostalCode;
        private string mstrEmail;
        private string mstrWorkFunction;
        private string mstrMemo;
        public string GroupNo
        {
            get
            {
                return mstrGroupNo;
            }
            // The setter keeps null, empty or padded values exactly as given, so comparisons on
            // GroupNo elsewhere see whatever the caller stored.
            set
            {
                mstrGroupNo = value;
            }
        }
        public string GroupName
        {
            get
            {
                return mstrGroupName;
            }
            set
            {
                mstrGroupName = value;
            }
        }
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
        /// Type has no fixed list of allowed values here; any string is accepted.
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
        /// Contact fields such as Tel, FaxNo, PostalCode and Email are not format-checked, so
        /// malformed values pass through untouched.
        /// </summary>
        public string Tel
        {
            get
            {
                return mstrTel;
            }
            set
            {
                mstrTel = value;
            }
        }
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
        /// Memo, like every property here, has no length limit enforced by this class.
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
