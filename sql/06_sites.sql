-- Construction sites: the lists (MyConstructionSite, CompletedConstructionSite), create and edit
-- (MyConstructionSiteSave.ashx SiteSaveadd / SiteSaveUpdate), delete, back to 在装, transfer to
-- another employee (Transfer, handler/WorkingHandler.ashx), the admin's projects (Manager/
-- ProjectControl, ProjectDetail, ImproPano).
-- Construction sites are MyConstructionSite rows with projectType 0; the company panorama
-- (projectType 1) is left out of the user's lists.
DELIMITER //

-- The rights row of the lists (Tables[2]: ifDownload, ifTransfer) of an account; a child account
-- has the rights of its parent's account type. Always one row (0 when the account is unknown).
CREATE PROCEDURE siteListRights(IN staffNo VARCHAR(20))
BEGIN
  SELECT IFNULL(t.ifDownload, 0) AS ifDownload, IFNULL(t.ifTransfer, 0) AS ifTransfer
  FROM (SELECT 1 AS one) x
  LEFT JOIN basStaff s ON s.StaffNo = staffNo
  LEFT JOIN basStaff o ON o.StaffNo = s.SuperiorAccount
  LEFT JOIN basUserType t ON t.userType = IF(s.userType = 2 AND o.StaffNo IS NOT NULL, o.userType, s.userType);
END //

-- The lists: Tables[0] Count = number of pages (the page scripts load while page < count),
-- Tables[1] the rows of page pageIndex (rownum numbers the whole list, newest first),
-- Tables[2] the rights. whereSql: further conditions on alias a (search fragments built by the
-- handler, T-SQL rewritten by tsql()).
CREATE PROCEDURE siteListPage(IN chrNo VARCHAR(20), IN whereSql LONGTEXT, IN pageIndex INT, IN pageSize INT)
BEGIN
  DECLARE total INT;
  SET @siteNo = chrNo;
  SET @siteWhere = tsql(CONCAT(' FROM MyConstructionSite a LEFT JOIN basStaff s ON s.StaffNo = a.StaffNo',
    ' WHERE a.StaffNo = ? AND a.projectType = 0', IFNULL(whereSql, '')));
  SET pageSize = IF(IFNULL(pageSize, 0) < 1, 6, pageSize);
  SET pageIndex = IF(IFNULL(pageIndex, 0) < 1, 1, pageIndex);
  SET @siteSql = CONCAT('SELECT COUNT(*) INTO @siteTotal', @siteWhere);
  PREPARE siteStmt FROM @siteSql;
  EXECUTE siteStmt USING @siteNo;
  DEALLOCATE PREPARE siteStmt;
  SET total = @siteTotal;
  SELECT CEIL(total / pageSize) AS "Count";
  SET @siteSql = CONCAT('SELECT * FROM (SELECT a.ID, ROW_NUMBER() OVER (ORDER BY a.ID DESC) AS rownum, a.Title,',
    ' a.DocNo, a.RoomType1, a.RoomType2, a.RoomType3, a.ArchitectureAcreage, a.RenovationTotalPrice,',
    ' a.DetailedAddress, a.BuildingInformation, a.DecorationMethod, a.DecorationStyle, a.InformationType,',
    ' CASE a.InformationType WHEN 1 THEN ''线下'' ELSE ''线上'' END AS caseInformationType,',
    ' a.SiteState, a.CreateDate, s.StaffName', @siteWhere, ') p ORDER BY p.rownum LIMIT ?, ?');
  SET @siteSkip = (pageIndex - 1) * pageSize, @siteSize = pageSize;
  PREPARE siteStmt FROM @siteSql;
  EXECUTE siteStmt USING @siteNo, @siteSkip, @siteSize;
  DEALLOCATE PREPARE siteStmt;
  CALL siteListRights(chrNo);
END //

-- MyConstructionSite.aspx first load: the account's sites in progress (SiteState 0).
CREATE PROCEDURE MyConstructionSite_Pagelogin(IN chrNo VARCHAR(20), IN pageIndex INT, IN pageSize INT)
BEGIN
  CALL siteListPage(chrNo, ' and a.SiteState = 0', pageIndex, pageSize);
END //

-- CompletedConstructionSite.aspx first load: the account's completed sites (SiteState 1).
CREATE PROCEDURE CompletedConstructionSite_Pagelogin(IN chrNo VARCHAR(20), IN pageIndex INT, IN pageSize INT)
BEGIN
  CALL siteListPage(chrNo, ' and a.SiteState = 1', pageIndex, pageSize);
END //

-- The search of both lists: the handler hands each filter as a ready " and a.X ..." fragment
-- ('' = no filter).
CREATE PROCEDURE MyConstructionSite_Page(IN chrNo VARCHAR(20), IN SiteState LONGTEXT, IN InformationType LONGTEXT,
  IN test1 LONGTEXT, IN test2 LONGTEXT, IN Title LONGTEXT, IN pageIndex INT, IN pageSize INT)
BEGIN
  CALL siteListPage(chrNo, CONCAT(IFNULL(SiteState, ''), IFNULL(InformationType, ''), IFNULL(test1, ''),
    IFNULL(test2, ''), IFNULL(Title, '')), pageIndex, pageSize);
END //

-- SiteSaveadd (flag 1: new site of StaffNo) and SiteSaveUpdate (flag 2: the site ID) from
-- MyConstructionSiteSave.ashx. chrReturn '1' on success, otherwise the message the form shows.
CREATE PROCEDURE constructionSiteAddNew(IN chrXML LONGTEXT, OUT chrReturn VARCHAR(100))
BEGIN
  DECLARE flag, staff, siteID, infoType, siteState VARCHAR(20);
  SET flag = xmlAttr(chrXML, 'flag');
  SET staff = xmlAttr(chrXML, 'StaffNo');
  SET siteID = xmlAttr(chrXML, 'ID');
  SET infoType = IF(xmlAttr(chrXML, 'InformationType') = '1', 1, 0);
  SET siteState = IF(xmlAttr(chrXML, 'SiteState') = '1', 1, 0);
  IF TRIM(xmlAttr(chrXML, 'Title')) = '' THEN
    SET chrReturn = '信息标题不能为空！';
  ELSEIF flag = '1' AND NOT EXISTS (SELECT 1 FROM basStaff s WHERE s.StaffNo = staff AND staff <> '') THEN
    SET chrReturn = '请先登录！';
  ELSEIF flag = '2' AND NOT EXISTS (SELECT 1 FROM MyConstructionSite m WHERE m.ID = siteID AND siteID <> '') THEN
    SET chrReturn = '工地不存在！';
  ELSEIF flag = '1' THEN
    INSERT INTO MyConstructionSite (StaffNo, projectType, Title, DocNo, Region, DetailedAddress, InformationType,
      SiteState, RoomType1, RoomType2, RoomType3, ArchitectureAcreage, RenovationTotalPrice, DecorationStyle,
      DecorationMethod, BuildingInformation, Contacts, ContactNumber, HouseDescription)
    VALUES (staff, 0, xmlAttr(chrXML, 'Title'), xmlAttr(chrXML, 'DocNo'), xmlAttr(chrXML, 'Region'),
      xmlAttr(chrXML, 'DetailedAddress'), infoType, siteState, xmlAttr(chrXML, 'RoomType1'),
      xmlAttr(chrXML, 'RoomType2'), xmlAttr(chrXML, 'RoomType3'), xmlAttr(chrXML, 'ArchitectureAcreage'),
      xmlAttr(chrXML, 'RenovationTotalPrice'), xmlAttr(chrXML, 'DecorationStyle'),
      xmlAttr(chrXML, 'DecorationMethod'), xmlAttr(chrXML, 'BuildingInformation'),
      xmlAttr(chrXML, 'Contacts'), xmlAttr(chrXML, 'ContactNumber'), xmlAttr(chrXML, 'HouseDescription'));
    -- a new site starts with the six scene groups its editor and uploads use
    SET siteID = LAST_INSERT_ID();
    INSERT INTO ConstructionSiteGroupInfo (ConstructionSiteID, value, GroupName)
    SELECT siteID, n, CONCAT('默认项目组', n) FROM (SELECT 1 n UNION SELECT 2 UNION SELECT 3 UNION SELECT 4 UNION SELECT 5 UNION SELECT 6) six;
    SET chrReturn = '1';
  ELSEIF flag = '2' THEN
    UPDATE MyConstructionSite m
    SET m.Title = xmlAttr(chrXML, 'Title'), m.DocNo = xmlAttr(chrXML, 'DocNo'),
        m.Region = xmlAttr(chrXML, 'Region'), m.DetailedAddress = xmlAttr(chrXML, 'DetailedAddress'),
        m.InformationType = infoType, m.SiteState = siteState,
        m.RoomType1 = xmlAttr(chrXML, 'RoomType1'), m.RoomType2 = xmlAttr(chrXML, 'RoomType2'),
        m.RoomType3 = xmlAttr(chrXML, 'RoomType3'), m.ArchitectureAcreage = xmlAttr(chrXML, 'ArchitectureAcreage'),
        m.RenovationTotalPrice = xmlAttr(chrXML, 'RenovationTotalPrice'),
        m.DecorationStyle = xmlAttr(chrXML, 'DecorationStyle'), m.DecorationMethod = xmlAttr(chrXML, 'DecorationMethod'),
        m.BuildingInformation = xmlAttr(chrXML, 'BuildingInformation'), m.Contacts = xmlAttr(chrXML, 'Contacts'),
        m.ContactNumber = xmlAttr(chrXML, 'ContactNumber'), m.HouseDescription = xmlAttr(chrXML, 'HouseDescription')
    WHERE m.ID = siteID;
    SET chrReturn = '1';
  ELSE
    SET chrReturn = '保存失败！';
  END IF;
END //

-- MyConstructionSite_delID / _delIDs: deletes the account's sites among the ids ("1,2,3") with
-- their scenes and groups; one row (ProjectPath, '' when none) per deleted site, so the page
-- removes the folders. Ids of other accounts are left alone (no row).
CREATE PROCEDURE DeleteConstructionSite(IN staffNo INT, IN id VARCHAR(500))
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE siteDeleted AS
    SELECT a.ID, IFNULL(a.ProjectPath, '') AS ProjectPath
    FROM MyConstructionSite a
    WHERE a.StaffNo = staffNo AND FIND_IN_SET(a.ID, REPLACE(id, ' ', '')) > 0;
  DELETE i FROM imgInfoOfPanosProject i JOIN siteDeleted d ON d.ID = i.projectID;
  DELETE g FROM ConstructionSiteGroupInfo g JOIN siteDeleted d ON d.ID = g.ConstructionSiteID;
  DELETE a FROM MyConstructionSite a JOIN siteDeleted d ON d.ID = a.ID;
  SELECT d.ProjectPath FROM siteDeleted d;
  DROP TEMPORARY TABLE siteDeleted;
END //

-- CompletedConstructionSite MyConstructionSite_transform: sets the account's sites back to 在装;
-- an error when none of the ids is the account's (the page then shows 设置失败).
CREATE PROCEDURE MyConstructionSite_transform(IN staffNo INT, IN id VARCHAR(500))
BEGIN
  UPDATE MyConstructionSite a SET a.SiteState = 0
  WHERE a.StaffNo = staffNo AND FIND_IN_SET(a.ID, REPLACE(id, ' ', '')) > 0;
  IF ROW_COUNT() = 0 AND NOT EXISTS (SELECT 1 FROM MyConstructionSite a
      WHERE a.StaffNo = staffNo AND FIND_IN_SET(a.ID, REPLACE(id, ' ', '')) > 0) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '0';
  END IF;
END //

-- handler/WorkingHandler.ashx GetGDBranchTableEmployee: the other accounts of the same company
-- (the parent account and its child accounts). Tables[0] Count = number of rows, Tables[1] the
-- page's rows (StaffNo, RealName).
CREATE PROCEDURE selectBranchEmployee(IN staffNo INT, IN pageIndex INT, IN pageSize INT)
BEGIN
  DECLARE owner INT DEFAULT companyOwner(staffNo);
  DECLARE skip INT;
  SET pageSize = IF(IFNULL(pageSize, 0) < 1, 10, pageSize);
  SET skip = (IF(IFNULL(pageIndex, 0) < 1, 1, pageIndex) - 1) * pageSize;
  SELECT COUNT(*) AS "Count" FROM basStaff s
  WHERE (s.StaffNo = owner OR s.SuperiorAccount = owner) AND s.StaffNo <> staffNo;
  SELECT s.StaffNo, s.StaffName AS RealName, s.MobileTel
  FROM basStaff s
  WHERE (s.StaffNo = owner OR s.SuperiorAccount = owner) AND s.StaffNo <> staffNo
  ORDER BY s.StaffNo
  LIMIT pageSize OFFSET skip;
END //

-- Transfer.aspx TransferGD: hands the account's site to another account of the same company.
-- chrReturn is the message the page shows.
CREATE PROCEDURE transferGD(IN staffNo VARCHAR(20), IN targetStaff VARCHAR(20), IN projectID VARCHAR(20),
  OUT chrReturn VARCHAR(100))
BEGIN
  IF IFNULL(staffNo, '') = '' THEN
    SET chrReturn = '请先登录!';
  ELSEIF NOT EXISTS (SELECT 1 FROM MyConstructionSite m WHERE m.ID = projectID AND m.StaffNo = staffNo AND projectID <> '') THEN
    SET chrReturn = '账户与工地编号不匹配!';
  ELSEIF targetStaff = staffNo OR NOT EXISTS (SELECT 1 FROM basStaff s WHERE s.StaffNo = targetStaff AND targetStaff <> ''
      AND companyOwner(s.StaffNo) = companyOwner(staffNo)) THEN
    SET chrReturn = '转发对象有误!';
  ELSE
    UPDATE MyConstructionSite m SET m.StaffNo = targetStaff WHERE m.ID = projectID;
    UPDATE imgInfoOfPanosProject i SET i.staffNo = targetStaff WHERE i.projectID = projectID;
    SET chrReturn = '转发成功!';
  END IF;
END //

-- Manager/ProjectControl GetProjects: every project (sites and company panoramas) for an
-- administrator (userType 3), filtered by a keyword in title, order number, account name or
-- mobile number; no row for anyone else.
CREATE PROCEDURE selectProject_Admin(IN staffNo INT, IN keyWord VARCHAR(100))
BEGIN
  SELECT a.ID, a.Title, a.DocNo, a.StaffNo, s.StaffName, s.MobileTel,
    CASE a.projectType WHEN 1 THEN '公司全景' ELSE '工地' END AS projectType,
    CASE a.SiteState WHEN 1 THEN '已完工' ELSE '在装' END AS SiteState,
    DATE_FORMAT(a.CreateDate, '%Y-%m-%d %H:%i') AS CreateDate
  FROM MyConstructionSite a
  LEFT JOIN basStaff s ON s.StaffNo = a.StaffNo
  WHERE accountIsAdmin(staffNo)
    AND (IFNULL(keyWord, '') = '' OR a.Title LIKE CONCAT('%', keyWord, '%') OR a.DocNo LIKE CONCAT('%', keyWord, '%')
      OR s.StaffName LIKE CONCAT('%', keyWord, '%') OR s.MobileTel LIKE CONCAT('%', keyWord, '%'))
  ORDER BY a.ID DESC;
END //

-- Manager/ImproPano: chrReturn '0' and the project's ProjectPath for an administrator, otherwise
-- the message shown.
CREATE PROCEDURE improPano_Admin(IN staffNo INT, IN id INT, OUT chrReturn VARCHAR(100))
BEGIN
  IF NOT accountIsAdmin(staffNo) THEN
    SET chrReturn = '无后台操作权限!';
  ELSEIF NOT EXISTS (SELECT 1 FROM MyConstructionSite a WHERE a.ID = id) THEN
    SET chrReturn = '不存在的项目编号';
  ELSEIF EXISTS (SELECT 1 FROM MyConstructionSite a WHERE a.ID = id AND IFNULL(a.ProjectPath, '') = '') THEN
    SET chrReturn = '该项目还没有全景';
  ELSE
    SET chrReturn = '0';
    SELECT a.ProjectPath FROM MyConstructionSite a WHERE a.ID = id;
  END IF;
END //

-- Manager/ProjectDetail DelProject: deletes the project with its scenes and groups for an
-- administrator; chrReturn '0' and Tables[0] ProjectPath, otherwise the message shown.
CREATE PROCEDURE deleteProject_Admin(IN staffNo INT, IN id INT, OUT chrReturn VARCHAR(100))
BEGIN
  IF NOT accountIsAdmin(staffNo) THEN
    SET chrReturn = '无后台操作权限!';
  ELSEIF NOT EXISTS (SELECT 1 FROM MyConstructionSite a WHERE a.ID = id) THEN
    SET chrReturn = '不存在的项目编号';
  ELSE
    SELECT a.ProjectPath FROM MyConstructionSite a WHERE a.ID = id;
    DELETE i FROM imgInfoOfPanosProject i WHERE i.projectID = id;
    DELETE g FROM ConstructionSiteGroupInfo g WHERE g.ConstructionSiteID = id;
    DELETE a FROM MyConstructionSite a WHERE a.ID = id;
    SET chrReturn = '0';
  END IF;
END //

DELIMITER ;
