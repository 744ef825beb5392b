using System;

namespace Bussiness.Object.System
{
    /// <summary>
    ///  审批流程类
    /// </summary>
    public  class flwFlow
    {
        /// <summary>
        ///  获取或设置 流程代码
        /// </summary>
        public string AuCode
        {
            //读取
            get
            {
                // Passes the stored code through unchanged, null included.
                return mstrAuCode;
            }
            //设置
            set
            {
                mstrAuCode = value;
            }
        }

        /// <summary>
        ///  获取或设置 流程名称
        /// </summary>
        public string AuName
        {
            //读取
            get
            {
                return mstrAuName;
            }
            //设置
            set
            {
                mstrAuName = value;
            }
        }

        /// <summary>
        ///  获取或设置 备注
        /// </summary>
        public string Memo
        {
            //读取
            get
            {
                return mstrMemo;
            }
            //设置
            set
            {
                mstrMemo = value;
            }
        }


        // 私有变量
        private string mstrAuCode;
        /// <summary>
        /// Plain field store; the flow code is not checked for empty or duplicate values here.
        /// </summary>
        private string mstrAuName;
        private string mstrMemo;

    }
}
