using System;

namespace Bussiness.Object.System
{
    /// <summary>
    ///  考勤类别
    /// </summary>
    public class dutItemType
    {
        /// <summary>
        ///  获取或设置 类别代码
        /// </summary>
        public object TypeNo
        {
            //读取
            get
            {
                // Returned as object; its underlying type depends on what was assigned.
                return mobjTypeNo;
            }
            //设置
            set
            {
                mobjTypeNo = value;
            }
        }

        /// <summary>
        ///  获取或设置 类别名称
        /// </summary>
        public string TypeName
        {
            //读取
            get
            {
                return mstrTypeName;
            }
            //设置
            set
            {
                mstrTypeName = value;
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
        private object mobjTypeNo;
        /// <summary>
        /// TypeNo is held as object, so callers must cast or convert it themselves.
        /// </summary>
        private string mstrTypeName;
        private string mstrMemo;
    }
}
