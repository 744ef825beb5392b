-- Accounts and account types: the admin's account pages (Manager/Account, AddAccount,
-- UpdateAccount, PwdAdmin), the account types (Manager/UserTypeControl, AddUserType,
-- EditUserType), the user's account page (AccountSettingV), child accounts (AddChildAccount,
-- UpdateChildAccount) and registration (register_zfb).
-- Procedures named *_Admin / loginBandDate_admin* answer only when @staffNo is an administrator
-- (userType 3); otherwise they return no row, which the pages show as "无编辑权限!".
DELIMITER //

-- 1 when the first element under <root> carries the attribute (even empty), else 0.
CREATE FUNCTION accountXmlHas(chrXML LONGTEXT, attr VARCHAR(64)) RETURNS INT DETERMINISTIC
  RETURN ExtractValue(chrXML, CONCAT('count(/root/*[1]/@', attr, ')')) //

-- SaveDataXML <basstaff .../>: Flag 1 a new account (AddAccount, AddChildAccount, register_zfb),
-- Flag 0 the admin's edit of every field (UpdateAccount; absent dates / parent become empty),
-- Flag 2 name and mobile number (UpdateChildAccount). chrReturn '1' or the reason.
CREATE PROCEDURE childBasstaffAddNew(IN chrXML LONGTEXT, OUT chrReturn VARCHAR(100))
BEGIN
  DECLARE flag VARCHAR(10) DEFAULT xmlAttr(chrXML, 'Flag');
  DECLARE accountNo VARCHAR(20) DEFAULT xmlAttr(chrXML, 'StaffNo');
  DECLARE mobile VARCHAR(30) DEFAULT TRIM(xmlAttr(chrXML, 'MobileTel'));
  DECLARE newName VARCHAR(50) DEFAULT NULLIF(xmlAttr(chrXML, 'StaffName'), '');
  DECLARE typeNo VARCHAR(20) DEFAULT xmlAttr(chrXML, 'UserType');
  DECLARE superior VARCHAR(20) DEFAULT NULLIF(xmlAttr(chrXML, 'SuperiorAccount'), '');
  DECLARE vipStart VARCHAR(30) DEFAULT NULLIF(xmlAttr(chrXML, 'VIPStartTime'), '');
  DECLARE vipEnd VARCHAR(30) DEFAULT NULLIF(xmlAttr(chrXML, 'VIPEndTime'), '');
  IF flag <> '1' AND NOT EXISTS (SELECT 1 FROM basStaff s WHERE s.StaffNo = accountNo) THEN
    SET chrReturn = '账户不存在';
  ELSEIF mobile = '' THEN
    SET chrReturn = '手机号不能为空';
  ELSEIF EXISTS (SELECT 1 FROM basStaff s WHERE s.MobileTel = mobile AND (flag = '1' OR s.StaffNo <> accountNo)) THEN
    SET chrReturn = '该手机号已注册';
  ELSEIF flag <> '2' AND NOT EXISTS (SELECT 1 FROM basUserType t WHERE t.userType = typeNo) THEN
    SET chrReturn = '账户类型不存在';
  ELSEIF flag <> '2' AND superior IS NOT NULL AND NOT EXISTS (SELECT 1 FROM basStaff s WHERE s.StaffNo = superior) THEN
    SET chrReturn = '所属父账户不存在';
  ELSEIF flag = '1' THEN
    INSERT INTO basStaff (StaffName, MobileTel, Password, userType, SuperiorAccount, VIPStartTime, VIPEndTime, OpenID)
    VALUES (newName, mobile, xmlAttr(chrXML, 'Password'), typeNo, superior, vipStart, vipEnd,
            NULLIF(xmlAttr(chrXML, 'OpenID'), ''));
    SET chrReturn = '1';
  ELSEIF flag = '0' THEN
    UPDATE basStaff s SET s.StaffName = newName, s.MobileTel = mobile, s.userType = typeNo,
      s.SuperiorAccount = superior, s.VIPStartTime = vipStart, s.VIPEndTime = vipEnd
    WHERE s.StaffNo = accountNo;
    SET chrReturn = '1';
  ELSE
    UPDATE basStaff s SET s.StaffName = newName, s.MobileTel = mobile WHERE s.StaffNo = accountNo;
    SET chrReturn = '1';
  END IF;
END //

-- SaveDataXML <basstaff StaffNo Flag='2' .../> with one change: MobileTel (with oldPhone, the
-- number it replaces), Password (hash) or StaffName (AccountSettingV, PwdAdmin).
CREATE PROCEDURE BasstaffupdatePartial(IN chrXML LONGTEXT, OUT chrReturn VARCHAR(100))
BEGIN
  DECLARE accountNo VARCHAR(20) DEFAULT xmlAttr(chrXML, 'StaffNo');
  DECLARE mobile VARCHAR(30) DEFAULT TRIM(xmlAttr(chrXML, 'MobileTel'));
  SET chrReturn = '1';
  IF NOT EXISTS (SELECT 1 FROM basStaff s WHERE s.StaffNo = accountNo) THEN
    SET chrReturn = '账户不存在';
  ELSEIF accountXmlHas(chrXML, 'MobileTel') THEN
    IF mobile = '' THEN
      SET chrReturn = '手机号不能为空';
    ELSEIF NOT EXISTS (SELECT 1 FROM basStaff s WHERE s.StaffNo = accountNo AND s.MobileTel = TRIM(xmlAttr(chrXML, 'oldPhone'))) THEN
      SET chrReturn = '原手机号不正确';
    ELSEIF EXISTS (SELECT 1 FROM basStaff s WHERE s.MobileTel = mobile AND s.StaffNo <> accountNo) THEN
      SET chrReturn = '该手机号已注册';
    ELSE
      UPDATE basStaff s SET s.MobileTel = mobile WHERE s.StaffNo = accountNo;
    END IF;
  ELSEIF accountXmlHas(chrXML, 'Password') THEN
    UPDATE basStaff s SET s.Password = xmlAttr(chrXML, 'Password') WHERE s.StaffNo = accountNo;
  ELSEIF accountXmlHas(chrXML, 'StaffName') THEN
    IF xmlAttr(chrXML, 'StaffName') = '' THEN
      SET chrReturn = '姓名不能为空';
    ELSE
      UPDATE basStaff s SET s.StaffName = xmlAttr(chrXML, 'StaffName') WHERE s.StaffNo = accountNo;
    END IF;
  END IF;
END //

-- Deletes account @unsubscribe with its company information, projects, material library and work
-- orders (the pages then remove its folders). Allowed to an administrator, to the account itself
-- and to its parent account; otherwise (or when there is no such account) an error, which the
-- pages answer with "删除失败".
CREATE PROCEDURE unsubscribe(IN staffNo INT, IN unsubscribe INT)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM basStaff t WHERE t.StaffNo = unsubscribe
                 AND (t.StaffNo = staffNo OR t.SuperiorAccount = staffNo
                      OR accountIsAdmin(staffNo))) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'no such account of this user';
  END IF;
  DELETE FROM ConstructionSiteGroupInfo
  WHERE ConstructionSiteGroupInfo.ConstructionSiteID IN
        (SELECT m.ID FROM MyConstructionSite m WHERE m.StaffNo = unsubscribe);
  DELETE FROM imgInfoOfPanosProject WHERE imgInfoOfPanosProject.staffNo = unsubscribe;
  DELETE FROM MyConstructionSite WHERE MyConstructionSite.StaffNo = unsubscribe;
  DELETE FROM imgInfoOfPiping WHERE imgInfoOfPiping.staffno = unsubscribe;
  DELETE FROM zfbConsM WHERE zfbConsM.StaffNo = unsubscribe;
  DELETE FROM sourceLibrary WHERE sourceLibrary.staffNo = unsubscribe;
  DELETE FROM EnterpriseInfo WHERE EnterpriseInfo.staffNo = unsubscribe;
  DELETE FROM basStaff WHERE basStaff.StaffNo = unsubscribe;
END //

-- AccountSettingV LoginBand. Table 0: the account's panel; a child account (userType 2) shows its
-- parent's type and VIP end date, and ifChildAccount (may it have child accounts) is its type's.
-- Table 1: the types a free account can apply for.
CREATE PROCEDURE SysGetAccountInfor(IN staffNo INT)
BEGIN
  SELECT IF(s.userType = 2, 0, IFNULL(t.ifChildAccount, 0)) AS ifChildAccount,
         IF(s.userType = 2, o.VIPEndTime, s.VIPEndTime) AS VIPEndTime,
         t.typeName, NULL AS companyType, t.projectlimit,
         (SELECT COUNT(*) FROM basStaff c WHERE c.SuperiorAccount = s.StaffNo AND c.userType = 2) AS childAccount,
         (SELECT COUNT(*) FROM MyConstructionSite m WHERE m.StaffNo = s.StaffNo AND m.projectType = 0) AS totalProject,
         (SELECT COUNT(*) FROM MyConstructionSite m WHERE m.StaffNo = s.StaffNo AND m.projectType = 0 AND m.InformationType = 0) AS OnLineProject,
         (SELECT COUNT(*) FROM MyConstructionSite m WHERE m.StaffNo = s.StaffNo AND m.projectType = 0 AND m.InformationType = 1) AS UnderLineProject,
         s.userType AS UserType
  FROM basStaff s
  LEFT JOIN basStaff o ON o.StaffNo = s.SuperiorAccount
  LEFT JOIN basUserType t ON t.userType = IF(s.userType = 2 AND o.StaffNo IS NOT NULL, o.userType, s.userType)
  WHERE s.StaffNo = staffNo;
  SELECT t.userType, t.typeName FROM basUserType t WHERE t.userType NOT IN (0, 2, 3) ORDER BY t.userType;
END //

-- AccountSettingV ChildAccountList: the child accounts of an account.
CREATE PROCEDURE selectChildAccount(IN staffNo INT)
BEGIN
  SELECT c.StaffNo, c.StaffName, c.MobileTel
  FROM basStaff c
  WHERE c.SuperiorAccount = staffNo AND c.userType = 2
  ORDER BY c.StaffNo;
END //

-- Manager/Account AccountList: every account, newest first.
CREATE PROCEDURE selectAccount_Admin(IN staffNo INT)
BEGIN
  SELECT s.StaffNo, s.StaffName, s.MobileTel, s.userType, t.typeName, s.SuperiorAccount,
         DATE_FORMAT(s.VIPStartTime, '%Y-%m-%d') AS VIPStartTime, DATE_FORMAT(s.VIPEndTime, '%Y-%m-%d') AS VIPEndTime
  FROM basStaff s
  LEFT JOIN basUserType t ON t.userType = s.userType
  WHERE accountIsAdmin(staffNo)
  ORDER BY s.StaffNo DESC;
END //

-- UpdateAccount: table 0 the account (dates as yyyy-MM-dd, which the page shows as they are),
-- table 1 the account types for the select.
CREATE PROCEDURE loginBandDate_adminEditAcoount(IN staffNo INT, IN chrStaffNo INT)
BEGIN
  SELECT s.StaffNo AS staffNo, s.StaffName AS staffName, s.MobileTel, s.userType,
         DATE_FORMAT(s.VIPStartTime, '%Y-%m-%d') AS VIPStartTime, DATE_FORMAT(s.VIPEndTime, '%Y-%m-%d') AS VIPEndTime,
         s.SuperiorAccount
  FROM basStaff s
  WHERE s.StaffNo = chrStaffNo
    AND accountIsAdmin(staffNo);
  SELECT t.typeName, t.userType FROM basUserType t ORDER BY t.userType;
END //

-- AddAccount (the type select) and UserTypeControl (the list): every account type.
CREATE PROCEDURE UserTypeALl_Admin(IN staffNo INT)
BEGIN
  SELECT t.userType, t.typeName, t.projectlimit, t.childlimit, t.ifDownload, t.ifTransfer, t.ifChildAccount
  FROM basUserType t
  WHERE accountIsAdmin(staffNo)
  ORDER BY t.userType;
END //

-- EditUserType: one account type.
CREATE PROCEDURE loginBandDate_adminEditUserType(IN staffNo INT, IN userType INT)
BEGIN
  SELECT t.userType, t.typeName, t.projectlimit, t.childlimit, t.ifDownload, t.ifTransfer, t.ifChildAccount
  FROM basUserType t
  WHERE t.userType = userType
    AND accountIsAdmin(staffNo);
END //

-- SaveDataXML <basUserType .../>: Flag 1 a new type (the next free number), Flag 2 an edit.
CREATE PROCEDURE userTypeAdd_admin(IN chrXML LONGTEXT, OUT chrReturn VARCHAR(100))
BEGIN
  DECLARE flag VARCHAR(10) DEFAULT xmlAttr(chrXML, 'Flag');
  DECLARE typeNo VARCHAR(20) DEFAULT xmlAttr(chrXML, 'userType');
  DECLARE newTypeName VARCHAR(50) DEFAULT TRIM(xmlAttr(chrXML, 'typeName'));
  DECLARE projectlimit INT DEFAULT IFNULL(NULLIF(xmlAttr(chrXML, 'projectlimit'), ''), 0);
  DECLARE childlimit INT DEFAULT IFNULL(NULLIF(xmlAttr(chrXML, 'childlimit'), ''), 0);
  DECLARE ifDownload INT DEFAULT IFNULL(NULLIF(xmlAttr(chrXML, 'ifDownload'), ''), 0);
  DECLARE ifTransfer INT DEFAULT IFNULL(NULLIF(xmlAttr(chrXML, 'ifTransfer'), ''), 0);
  DECLARE ifChildAccount INT DEFAULT IFNULL(NULLIF(xmlAttr(chrXML, 'ifChildAccount'), ''), 0);
  IF newTypeName = '' THEN
    SET chrReturn = '类型名称不能为空';
  ELSEIF flag = '1' THEN
    INSERT INTO basUserType (userType, typeName, projectlimit, childlimit, ifDownload, ifTransfer, ifChildAccount)
    SELECT IFNULL(MAX(t.userType), -1) + 1, newTypeName, projectlimit, childlimit, ifDownload, ifTransfer, ifChildAccount
    FROM basUserType t;
    SET chrReturn = '1';
  ELSEIF NOT EXISTS (SELECT 1 FROM basUserType t WHERE t.userType = typeNo) THEN
    SET chrReturn = '账户类型不存在';
  ELSE
    UPDATE basUserType t SET t.typeName = newTypeName, t.projectlimit = projectlimit, t.childlimit = childlimit,
      t.ifDownload = ifDownload, t.ifTransfer = ifTransfer, t.ifChildAccount = ifChildAccount
    WHERE t.userType = typeNo;
    SET chrReturn = '1';
  END IF;
END //

-- UserTypeControl DelUserType: an error (the page answers "删除失败") when the caller is no
-- administrator, the type does not exist, is one of the four the code relies on (0 free, 1 VIP,
-- 2 child, 3 admin) or is still held by an account.
CREATE PROCEDURE deleteUserType_Admin(IN staffNo INT, IN userType INT)
BEGIN
  IF NOT accountIsAdmin(staffNo)
     OR NOT EXISTS (SELECT 1 FROM basUserType t WHERE t.userType = userType)
     OR userType IN (0, 1, 2, 3)
     OR EXISTS (SELECT 1 FROM basStaff s WHERE s.userType = userType) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'account type cannot be deleted';
  END IF;
  DELETE FROM basUserType WHERE basUserType.userType = userType;
END //

DELIMITER ;

-- The VIP type may have child accounts (AddChildAccount; AccountSettingV shows its panel and the
-- child accounts when the type's ifChildAccount is 1).
UPDATE basUserType SET ifChildAccount = 1 WHERE userType = 1;
