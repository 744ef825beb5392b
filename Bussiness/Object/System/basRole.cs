/*
 * Holds one role record as three strings (number, name and memo), each exposed through a property
 * that stores and returns its value unchanged, with no validation.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;


namespace Bussiness.Object.System
{
    /// <summary>
    /// 业务对象：角色
    /// </summary>
    public class basRole
    {
        /// <summary>
        /// All three fields start null since no constructor sets them, so an unassigned RoleNo
        /// reads back as null.
        /// </summary>
        private string mstrRoleNo;
        private string mstrRoleName;
        private string mstrMemo;

        public string RoleNo
        {
            get
            {
                return mstrRoleNo;
            }
            set
            {
                mstrRoleNo = value;
            }
        }
        public string RoleName
        {
            get
            {
                return mstrRoleName;
            }
            set
            {
                mstrRoleName = value;
            }
        }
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
