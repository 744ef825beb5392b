-- Login and the home pages (LoginNew, Index, EnterpriseInfo read sysGetEnterpriseInfo).
DELIMITER //

-- Bussiness.Module.BaseSet.basStaff.CheckPassword (LoginNew.aspx): the account whose mobile
-- number and password hash match; no row when they don't.
CREATE PROCEDURE basStaffLogin(IN LoginName VARCHAR(30), IN Password VARCHAR(64))
BEGIN
  SELECT StaffNo, StaffName, MobileTel, userType AS UserType, DeptNo, SuperiorAccount, VIPEndTime
  FROM basStaff
  WHERE MobileTel = LoginName AND basStaff.Password = Password;
END //

-- The account that owns the company of an account (a child account's parent, otherwise itself).
CREATE FUNCTION companyOwner(staffNo INT) RETURNS INT NOT DETERMINISTIC READS SQL DATA
  RETURN (SELECT IF(s.userType = 2 AND s.SuperiorAccount IS NOT NULL, s.SuperiorAccount, s.StaffNo)
          FROM basStaff s WHERE s.StaffNo = staffNo) //

-- 1 when account accountNo is staffNo's own or one of its child accounts (whose projects and work
-- orders staffNo sees and changes).
CREATE FUNCTION accountOwned(staffNo INT, accountNo INT) RETURNS INT READS SQL DATA
  RETURN accountNo = staffNo OR EXISTS (SELECT 1 FROM basStaff s WHERE s.StaffNo = accountNo AND s.SuperiorAccount = staffNo) //

-- 1 when account staffNo is an administrator (userType 3), whose Manager pages it may use.
CREATE FUNCTION accountIsAdmin(staffNo INT) RETURNS INT READS SQL DATA
  RETURN EXISTS (SELECT 1 FROM basStaff s WHERE s.StaffNo = staffNo AND s.userType = 3) //

-- Table 0: the company information of the account (a child account sees its parent's) with the
-- owner's VIP end date; no row when none was saved. Table 1: the account's type.
CREATE PROCEDURE sysGetEnterpriseInfo(IN staffNo INT)
BEGIN
  DECLARE owner INT DEFAULT companyOwner(staffNo);
  SELECT e.*, o.VIPEndTime
  FROM EnterpriseInfo e JOIN basStaff o ON o.StaffNo = e.staffNo
  WHERE e.staffNo = owner;
  SELECT s.userType AS UserType, s.StaffNo, t.typeName
  FROM basStaff s
  LEFT JOIN basStaff o ON o.StaffNo = owner
  LEFT JOIN basUserType t ON t.userType = IF(s.userType = 2, o.userType, s.userType)
  WHERE s.StaffNo = staffNo;
END //

DELIMITER ;

-- The account types every install starts with (basStaff.userType: 0 free, 1 VIP, 2 child, 3 admin).
INSERT INTO basUserType (userType, typeName) VALUES (0, '普通用户'), (1, 'VIP用户'), (2, '子用户'), (3, '管理员');
