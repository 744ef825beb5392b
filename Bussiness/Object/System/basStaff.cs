/*
 * Holds one staff record as plain properties, each backed by a private field, with no validation,
 * conversion or defaults. Every string property reads as null until it is set. The four date
 * properties are typed object, so they hold whatever is assigned, such as a DateTime, DBNull.Value
 * or null.
 */
using System;

namespace Bussiness.Object.System
{
    /// <summary>
    ///  人员
    /// </summary>
    public class basStaff
    {
        /// <summary>
        ///  获取或设置 工号
        /// </summary>
        public string StaffNo
        {
            //读取
            get
            {
                // The getters return the stored field as is, so an unset staff number reads as
                // null, not "".
                return mstrStaffNo;
            }
            //设置
            set
            {
                // Setters accept any value, including null or "", without trimming or checking.
                mstrStaffNo = value;
            }
        }

        /// <summary>
        ///  获取或设置 姓名
        /// </summary>
        public string StaffName
        {
            //读取
            get
            {
                return mstrStaffName;
            }
            //设置
            set
            {
                mstrStaffName = value;
            }
        }

        /// <summary>
        ///  获取或设置 用户ID
        /// </summary>
        public string UserID
        {
            //读取
            get
            {
                return mstrUserID;
            }
            //设置
            set
            {
                mstrUserID = value;
            }
        }

        /// <summary>
        ///  获取或设置 密码
        /// </summary>
        public string Password
        {
            //读取
            get
            {
                // Returns exactly the string that was assigned; this class applies no
                // transformation to it.
                return mstrPassword;
            }
            //设置
            set
            {
                mstrPassword = value;
            }
        }

        /// <summary>
        ///  获取或设置 在职否1Y0N
        /// </summary>
        public string IfUse
        {
            //读取
            get
            {
                // Reads back the flag text as stored; nothing here restricts it to particular
                // values.
                return mstrIfUse;
            }
            //设置
            set
            {
                mstrIfUse = value;
            }
        }

        /// <summary>
        ///  获取或设置 解雇否
        /// </summary>
        public string IfFire
        {
            //读取
            get
            {
                return mstrIfFire;
            }
            //设置
            set
            {
                mstrIfFire = value;
            }
        }

        /// <summary>
        ///  获取或设置 用户类型
        /// </summary>
        public string UserType
        {
            //读取
            get
            {
                return mstrUserType;
            }
            //设置
            set
            {
                mstrUserType = value;
            }
        }

        /// <summary>
        ///  获取或设置 部门
        /// </summary>
        public string DeptNo
        {
            //读取
            get
            {
                return mstrDeptNo;
            }
            //设置
            set
            {
                mstrDeptNo = value;
            }
        }

        /// <summary>
        ///  获取或设置 职称
        /// </summary>
        public string TitleNo
        {
            //读取
            get
            {
                return mstrTitleNo;
            }
            //设置
            set
            {
                mstrTitleNo = value;
            }
        }

        /// <summary>
        ///  获取或设置 上班卡号
        /// </summary>
        public string WorkCardNo
        {
            //读取
            get
            {
                return mstrWorkCardNo;
            }
            //设置
            set
            {
                mstrWorkCardNo = value;
            }
        }

        /// <summary>
        ///  获取或设置 是否驾驶员
        /// </summary>
        public string IfDrive
        {
            //读取
            get
            {
                return mstrIfDrive;
            }
            //设置
            set
            {
                mstrIfDrive = value;
            }
        }

        /// <summary>
        ///  获取或设置 领驾照日期
        /// </summary>
        public object DriveDate
        {
            //读取
            get
            {
                // Typed object, so callers must cast or test the value, for example against
                // DBNull.Value, before using it as a date.
                return mobjDriveDate;
            }
            //设置
            set
            {
                mobjDriveDate = value;
            }
        }

        /// <summary>
        ///  获取或设置 准驾车型
        /// </summary>
        public string DriveCar
        {
            //读取
            get
            {
                return mstrDriveCar;
            }
            //设置
            set
            {
                mstrDriveCar = value;
            }
        }

        /// <summary>
        ///  获取或设置 驾驶证号
        /// </summary>
        public string DriveNo
        {
            //读取
            get
            {
                return mstrDriveNo;
            }
            //设置
            set
            {
                mstrDriveNo = value;
            }
        }

        /// <summary>
        ///  获取或设置 档案号
        /// </summary>
        public string FileNo
        {
            //读取
            get
            {
                return mstrFileNo;
            }
            //设置
            set
            {
                mstrFileNo = value;
            }
        }

        /// <summary>
        ///  获取或设置 准驾类型
        /// </summary>
        public string DriveType
        {
            //读取
            get
            {
                return mstrDriveType;
            }
            //设置
            set
            {
                mstrDriveType = value;
            }
        }

        /// <summary>
        ///  获取或设置 出生日期
        /// </summary>
        public object BornDate
        {
            //读取
            get
            {
                // Same object typing as DriveDate; no conversion is done when the value is read
                // back.
                return mobjBornDate;
            }
            //设置
            set
            {
                mobjBornDate = value;
            }
        }

        /// <summary>
        ///  获取或设置 入职日期
        /// </summary>
        public object FireDate
        {
            //读取
            get
            {
                // An object-typed date like the others; what it holds is entirely up to the code
                // that sets it.
                return mobjFireDate;
            }
            //设置
            set
            {
                mobjFireDate = value;
            }
        }

        /// <summary>
        ///  获取或设置 相片路径
        /// </summary>
        public string PhotoPath
        {
            //读取
            get
            {
                return mstrPhotoPath;
            }
            //设置
            set
            {
                mstrPhotoPath = value;
            }
        }

        /// <summary>
        ///  获取或设置 性别
        /// </summary>
        public string Sex
        {
            //读取
            get
            {
                return mstrSex;
            }
            //设置
            set
            {
                mstrSex = value;
            }
        }

        /// <summary>
        ///  获取或设置 身份证号
        /// </summary>
        public string IdentityNo
        {
            //读取
            get
            {
                return mstrIdentityNo;
            }
            //设置
            set
            {
                mstrIdentityNo = value;
            }
        }

        /// <summary>
        ///  获取或设置 婚否
        /// </summary>
        public string IfMarriage
        {
            //读取
            get
            {
                return mstrIfMarriage;
            }
            //设置
            set
            {
                mstrIfMarriage = value;
            }
        }

        /// <summary>
        ///  获取或设置 政治面貌
        /// </summary>
        public string PolitStatus
        {
            //读取
            get
            {
                return mstrPolitStatus;
            }
            //设置
            set
            {
                mstrPolitStatus = value;
            }
        }

        /// <summary>
        ///  获取或设置 毕业学校
        /// </summary>
        public string School
        {
            //读取
            get
            {
                return mstrSchool;
            }
            //设置
            set
            {
                mstrSchool = value;
            }
        }

        /// <summary>
        ///  获取或设置 科系
        /// </summary>
        public string Series
        {
            //读取
            get
            {
                return mstrSeries;
            }
            //设置
            set
            {
                mstrSeries = value;
            }
        }

        /// <summary>
        ///  获取或设置 毕业日期
        /// </summary>
        public object GraduateDate
        {
            //读取
            get
            {
                // Also object-typed; an unset value reads as null, which differs from
                // DBNull.Value.
                return mobjGraduateDate;
            }
            //设置
            set
            {
                mobjGraduateDate = value;
            }
        }

        /// <summary>
        ///  获取或设置 籍贯
        /// </summary>
        public string NativePlace
        {
            //读取
            get
            {
                return mstrNativePlace;
            }
            //设置
            set
            {
                mstrNativePlace = value;
            }
        }

        /// <summary>
        ///  获取或设置 地址
        /// </summary>
        public string Address
        {
            //读取
            get
            {
                return mstrAddress;
            }
            //设置
            set
            {
                mstrAddress = value;
            }
        }

        /// <summary>
        ///  获取或设置 电话
        /// </summary>
        public string Tel
        {
            //读取
            get
            {
                return mstrTel;
            }
            //设置
            set
            {
                mstrTel = value;
            }
        }

        /// <summary>
        ///  获取或设置 传真号
        /// </summary>
        public string FaxNo
        {
            //读取
            get
            {
                return mstrFaxNo;
            }
            //设置
            set
            {
                mstrFaxNo = value;
            }
        }

        /// <summary>
        ///  获取或设置 MSN
        /// </summary>
        public string MSN
        {
            //读取
            get
            {
                return mstrMSN;
            }
            //设置
            set
            {
                mstrMSN = value;
            }
        }

        /// <summary>
        ///  获取或设置 QQ
        /// </summary>
        public string QQ
        {
            //读取
            get
            {
                return mstrQQ;
            }
            //设置
            set
            {
                mstrQQ = value;
            }
        }

        /// <summary>
        ///  获取或设置 Skype交谈器
        /// </summary>
        public string Skype
        {
            //读取
            get
            {
                return mstrSkype;
            }
            //设置
            set
            {
                mstrSkype = value;
            }
        }

        /// <summary>
        ///  获取或设置 Email
        /// </summary>
        public string Email
        {
            //读取
            get
            {
                return mstrEmail;
            }
            //设置
            set
            {
                mstrEmail = value;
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
        private string mstrStaffNo;
        /// <summary>
        /// Each field below backs exactly one property of the same name without its prefix; the
        /// mstr fields are strings and the mobj fields are objects.
        /// </summary>
        private string mstrStaffName;
        private string mstrUserID;
        /// <summary>
        /// Kept as an ordinary string field, with no encoding applied by this class.
        /// </summary>
        private string mstrPassword;
        /// <summary>
        /// Flag fields such as this and mstrIfFire, mstrIfDrive and mstrIfMarriage are strings, not
        /// booleans, so any text can be stored.
        /// </summary>
        private string mstrIfUse;
        private string mstrIfFire;
        private string mstrUserType;
        private string mstrDeptNo;
        private string mstrTitleNo;
        private string mstrWorkCardNo;
        private string mstrIfDrive;
        /// <summary>
        /// One of the four object fields, together with mobjBornDate, mobjFireDate and
        /// mobjGraduateDate, that hold date values of whatever type is assigned.
        /// </summary>
        private object mobjDriveDate;
        private string mstrDriveCar;
        private string mstrDriveNo;
        private string mstrFileNo;
        private string mstrDriveType;
        private object mobjBornDate;
        /// <summary>
        /// Behind the FireDate property; only the getter and setter touch it.
        /// </summary>
        private object mobjFireDate;
        private string mstrPhotoPath;
        private string mstrSex;
        private string mstrIdentityNo;
        private string mstrIfMarriage;
        private string mstrPolitStatus;
        private string mstrSchool;
        private string mstrSeries;
        /// <summary>
        /// The last date field; it follows the same object typing as the other three.
        /// </summary>
        private object mobjGraduateDate;
        private string mstrNativePlace;
        private string mstrAddress;
        private string mstrTel;
        private string mstrFaxNo;
        private string mstrMSN;
        private string mstrQQ;
        private string mstrSkype;
        private string mstrEmail;
        /// <summary>
        /// Backs Memo; like every field here it has no initializer and starts as null.
        /// </summary>
        private string mstrMemo;
    }
}
