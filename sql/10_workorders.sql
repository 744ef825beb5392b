-- Pipe-diagram work orders (施工报单, table zfbConsM) and their piping photos (imgInfoOfPiping):
-- look-up by order number (ConsForm/Login, ShowSource, ShowSourceP), the user's list, entry, edit,
-- read and delete pages (ConsForm/SGBD*), the photo pages (ShowP, PipingDiagram, uploadFile_Piping,
-- carousel, CarouselSelf) and the admin's list and delete (Manager/ProjectControlP, ProjectPDetail).
--
-- Whose orders: an account sees and changes its own orders and those of its child accounts
-- (basStaff.SuperiorAccount: accountOwned), as SGBDDetails' own query reads them.
-- Room groups: the photos store pipingGroupInfo.GroupIndex (1..23) in projectGroup, which is the
-- value PipingDiagram and uploadFile_Piping send. The procedures that return one table per group
-- return them in GroupIndex order, so result table i is group i+1; the viewers (ShowP,
-- ShowSourceP) pass that table index (0..22) on as Group, and selectImgInfoOfPipingGroup_Admin
-- takes it as such (projectGroup = Group + 1).
-- An order's photos lie under its ProjectPath, userSource_GLT/{StaffNo}/{CID}/ (the folder the
-- account's removal clears), set when the order is created.
DELIMITER //

-- ConsForm/Login getShowSource, ShowSource, ShowSourceP: what an order number opens. A panorama
-- site with that DocNo gives ttype 1 (ShowSource.aspx), else a work order gives ttype 2
-- (ShowSourceP.aspx); an unknown number gives no row.
CREATE PROCEDURE getShowSourceOfDocNo(IN DocNo VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM MyConstructionSite m WHERE m.DocNo = DocNo AND DocNo <> '') THEN
    SELECT 1 AS ttype, m.ID, m.StaffNo, m.Title, m.ProjectPath, m.IFRollingCaptions,
           m.RollingCaptionsText, m.HouseDescription
    FROM MyConstructionSite m WHERE m.DocNo = DocNo ORDER BY m.ID DESC LIMIT 1;
  ELSE
    SELECT 2 AS ttype, z.CID, z.StaffNo, z.Title, z.Memo, z.ProjectPath
    FROM zfbConsM z WHERE z.DocNo = DocNo AND DocNo <> '' ORDER BY z.CID DESC LIMIT 1;
  END IF;
END //

-- SGBD (Flag 1: new order of StaffNo) and SGBDDetails (Flag 2: edit order CID) through
-- Public.SaveDataXML: '1' when saved, else the message the page shows.
CREATE PROCEDURE new_wahAdjustSave(IN chrXML LONGTEXT, OUT chrReturn VARCHAR(100))
BEGIN
  DECLARE vFlag, vStaffNo, vCID, vDocNo VARCHAR(50);
  SET vFlag = xmlAttr(chrXML, 'Flag'), vStaffNo = xmlAttr(chrXML, 'StaffNo'),
      vCID = xmlAttr(chrXML, 'CID'), vDocNo = TRIM(xmlAttr(chrXML, 'DocNo'));
  IF NOT EXISTS (SELECT 1 FROM basStaff s WHERE s.StaffNo = vStaffNo AND vStaffNo <> '') THEN
    SET chrReturn = '请先登录';
  ELSEIF vFlag = '2' AND NOT EXISTS (SELECT 1 FROM zfbConsM z WHERE z.CID = vCID AND vCID <> ''
      AND accountOwned(vStaffNo, z.StaffNo)) THEN
    SET chrReturn = '工单号不匹配！';
  ELSEIF vDocNo <> '' AND EXISTS (SELECT 1 FROM zfbConsM z WHERE z.DocNo = vDocNo
      AND (vFlag <> '2' OR z.CID <> vCID)) THEN
    SET chrReturn = '工单号已存在！';
  ELSEIF vFlag = '2' THEN
    UPDATE zfbConsM z SET z.Title = xmlAttr(chrXML, 'Title'), z.StaffName = xmlAttr(chrXML, 'StaffName'),
      z.YZName = xmlAttr(chrXML, 'YZName'), z.YZTel = xmlAttr(chrXML, 'YZTel'),
      z.YZAddress = xmlAttr(chrXML, 'YZAddress'), z.YZAddressD = xmlAttr(chrXML, 'YZAddressD'),
      z.SGName = xmlAttr(chrXML, 'SGName'), z.SGTel = xmlAttr(chrXML, 'SGTel'),
      z.DocNo = vDocNo, z.Memo = xmlAttr(chrXML, 'Memo')
    WHERE z.CID = vCID;
    SET chrReturn = '1';
  ELSE
    INSERT INTO zfbConsM (StaffNo, DocNo, Title, StaffName, YZName, YZTel, YZAddress, YZAddressD, SGName, SGTel, Memo)
    VALUES (vStaffNo, vDocNo, xmlAttr(chrXML, 'Title'), xmlAttr(chrXML, 'StaffName'),
      xmlAttr(chrXML, 'YZName'), xmlAttr(chrXML, 'YZTel'), xmlAttr(chrXML, 'YZAddress'),
      xmlAttr(chrXML, 'YZAddressD'), xmlAttr(chrXML, 'SGName'), xmlAttr(chrXML, 'SGTel'),
      xmlAttr(chrXML, 'Memo'));
    UPDATE zfbConsM z SET z.ProjectPath = CONCAT('userSource_GLT/', z.StaffNo, '/', z.CID, '/')
    WHERE z.CID = LAST_INSERT_ID();
    SET chrReturn = '1';
  END IF;
END //

-- SGBDList through MyConstructionSiteSave.ashx: Table 0 "Count" = number of pages, Table 1 the
-- page's rows (the first list reads cid, the search list CID).
CREATE PROCEDURE SGBDList_Pagelogin(IN chrNo VARCHAR(50), IN pageIndex INT, IN pageSize INT)
BEGIN
  SELECT CEIL(COUNT(*) / pageSize) AS "Count" FROM zfbConsM z
  WHERE accountOwned(chrNo, z.StaffNo);
  SELECT t.* FROM (
    SELECT ROW_NUMBER() OVER (ORDER BY z.CID DESC) AS rownum, z.CID AS cid, z.Title, z.DocNo,
           z.YZAddressD, z.StaffName, z.SGName, z.YZName, z.YZTel
    FROM zfbConsM z
    WHERE accountOwned(chrNo, z.StaffNo)
  ) t
  WHERE t.rownum > (pageIndex - 1) * pageSize AND t.rownum <= pageIndex * pageSize ORDER BY t.rownum;
END //

-- The search: test1/test2 (a.TrnDate from/to) and DocNo (a.DocNo or a.Title like) are the
-- handler's SQL fragments, each empty or starting with " and".
CREATE PROCEDURE SGBDList_Page(IN chrNo VARCHAR(50), IN test1 VARCHAR(500), IN test2 VARCHAR(500),
  IN DocNo VARCHAR(1000), IN pageIndex INT, IN pageSize INT)
BEGIN
  SET @sgbdNo = chrNo, @sgbdSize = pageSize, @sgbdFrom = (pageIndex - 1) * pageSize, @sgbdTo = pageIndex * pageSize;
  SET @sgbdWhere = CONCAT(' FROM zfbConsM a WHERE accountOwned(?, a.StaffNo)',
    IFNULL(test1, ''), IFNULL(test2, ''), IFNULL(DocNo, ''));
  SET @sgbdSql = tsql(CONCAT('SELECT CEIL(COUNT(*) / ?) AS "Count"', @sgbdWhere));
  PREPARE sgbdStmt FROM @sgbdSql;
  EXECUTE sgbdStmt USING @sgbdSize, @sgbdNo;
  DEALLOCATE PREPARE sgbdStmt;
  SET @sgbdSql = tsql(CONCAT('SELECT t.* FROM (SELECT ROW_NUMBER() OVER (ORDER BY a.CID DESC) AS rownum, a.CID, a.Title, a.DocNo,',
    ' a.YZAddressD, a.StaffName, a.SGName, a.YZName, a.YZTel', @sgbdWhere,
    ') t WHERE t.rownum > ? AND t.rownum <= ? ORDER BY t.rownum'));
  PREPARE sgbdStmt FROM @sgbdSql;
  EXECUTE sgbdStmt USING @sgbdNo, @sgbdFrom, @sgbdTo;
  DEALLOCATE PREPARE sgbdStmt;
END //

-- SGBDList SGBD_delID / SGBD_delIDs: deletes the listed orders (one id or a comma list) of the
-- account with their photos. Table 0: the photos' imgPath (files the page removes); Table 1: one
-- row per order deleted (none when the orders are not the account's).
CREATE PROCEDURE DeleteSGBD(IN staffNo INT, IN id VARCHAR(500))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS DeleteSGBDIds;
  CREATE TEMPORARY TABLE DeleteSGBDIds AS
    SELECT z.CID FROM zfbConsM z
    WHERE FIND_IN_SET(z.CID, REPLACE(id, ' ', '')) > 0
      AND accountOwned(staffNo, z.StaffNo);
  SELECT p.imgpath AS imgPath FROM imgInfoOfPiping p WHERE p.CID IN (SELECT d.CID FROM DeleteSGBDIds d);
  SELECT d.CID FROM DeleteSGBDIds d;
  DELETE FROM imgInfoOfPiping WHERE CID IN (SELECT d.CID FROM DeleteSGBDIds d);
  DELETE FROM zfbConsM WHERE CID IN (SELECT d.CID FROM DeleteSGBDIds d);
  DROP TEMPORARY TABLE DeleteSGBDIds;
END //

-- PipingDiagram, uploadFile_Piping: the room groups for the select (GroupName, GroupIndex); an
-- error when order id is not the account's (the pages then go back to SGBDList).
CREATE PROCEDURE selectPipingGroupInfo(IN staffNo INT, IN id INT)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM zfbConsM z WHERE z.CID = id
      AND accountOwned(staffNo, z.StaffNo)) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '施工报单编号有误';
  END IF;
  SELECT g.GroupName, g.GroupIndex FROM pipingGroupInfo g ORDER BY g.GroupIndex;
END //

-- One table of photos (imgPath, id, SceneTitle) per room group, in GroupIndex order.
CREATE PROCEDURE pipingPhotosByGroup(IN projectID INT)
BEGIN
  DECLARE g INT DEFAULT 1;
  DECLARE n INT;
  SELECT COUNT(*) INTO n FROM pipingGroupInfo;
  WHILE g <= n DO
    SELECT p.imgpath AS imgPath, p.id, p.FileName AS SceneTitle
    FROM imgInfoOfPiping p WHERE p.CID = projectID AND p.projectGroup = g ORDER BY p.id;
    SET g = g + 1;
  END WHILE;
END //

-- ShowP, PipingDiagram: the photos of the account's order projectID; an error when the order is
-- not the account's (the pages show "0").
CREATE PROCEDURE selectImgInfoOfPiping(IN staffNo INT, IN projectID INT)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM zfbConsM z WHERE z.CID = projectID
      AND accountOwned(staffNo, z.StaffNo)) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '施工报单编号有误';
  END IF;
  CALL pipingPhotosByGroup(projectID);
END //

-- ShowSourceP (anyone holding the order number): the photos of order projectID.
CREATE PROCEDURE selectImgInfoOfPiping_Admin(IN projectID INT)
BEGIN
  CALL pipingPhotosByGroup(projectID);
END //

-- carousel, CarouselSelf: the photos of one group, Group being the viewers' table index (0..22),
-- in the order of the tables above (so Index picks the same photo).
CREATE PROCEDURE selectImgInfoOfPipingGroup_Admin(IN projectID INT, IN "Group" INT)
BEGIN
  SELECT p.imgpath AS imgPath, p.id
  FROM imgInfoOfPiping p WHERE p.CID = projectID AND p.projectGroup = "Group" + 1 ORDER BY p.id;
END //

-- PipingDiagram RemoveP: deletes photo id of an order of the account; chrReturn is its imgPath
-- (the page removes the file), or '0' when it is not the account's.
CREATE PROCEDURE deleteImgFromSGBD(IN staffNo VARCHAR(50), IN id VARCHAR(50), OUT chrReturn VARCHAR(100))
BEGIN
  DECLARE vPath VARCHAR(300);
  SELECT p.imgpath INTO vPath FROM imgInfoOfPiping p JOIN zfbConsM z ON z.CID = p.CID
  WHERE p.id = id AND accountOwned(staffNo, z.StaffNo);
  IF vPath IS NULL THEN
    SET chrReturn = '0';
  ELSE
    DELETE FROM imgInfoOfPiping WHERE imgInfoOfPiping.id = id;
    SET chrReturn = vPath;
  END IF;
END //

-- SGBD (edit mode) and SGBDRead: the order(s) matching chrSearch, a fragment such as
-- " and a.CID='5'" (chrNo, when given, keeps the orders of that account).
CREATE PROCEDURE zfbConsM_Get(IN chrNo VARCHAR(50), IN chrSearch VARCHAR(1000))
BEGIN
  SET @zfbNo = IFNULL(chrNo, '');
  SET @zfbSql = tsql(CONCAT('SELECT a.* FROM zfbConsM a WHERE (? = '''' OR a.StaffNo = ?)',
    IFNULL(chrSearch, ''), ' ORDER BY a.CID DESC'));
  PREPARE zfbStmt FROM @zfbSql;
  EXECUTE zfbStmt USING @zfbNo, @zfbNo;
  DEALLOCATE PREPARE zfbStmt;
END //

-- SGBDRead: the photos of an order, DType '0' its piping photos, DType '1' the panorama images
-- of the site with the same DocNo; ImgPath as the page (in ~/ConsForm/) links it.
CREATE PROCEDURE zfbConsD_Photo_Get(IN chrNo VARCHAR(50), IN chrSearch VARCHAR(1000))
BEGIN
  SET @zfbNo = IFNULL(chrNo, '');
  SET @zfbSql = tsql(CONCAT('SELECT a.* FROM (',
    'SELECT p.CID, p.staffno AS StaffNo, ''0'' AS DType, CONCAT(''../'', p.imgpath) AS ImgPath, p.id FROM imgInfoOfPiping p',
    ' UNION ALL SELECT z.CID, z.StaffNo, ''1'', CONCAT(''../'', i.imgPath), i.ID FROM zfbConsM z',
    ' JOIN MyConstructionSite m ON m.DocNo = z.DocNo AND z.DocNo <> ''''',
    ' JOIN imgInfoOfPanosProject i ON i.projectID = m.ID AND i.ifHuxing = 0',
    ') a WHERE (? = '''' OR a.StaffNo = ?)', IFNULL(chrSearch, ''), ' ORDER BY a.id'));
  PREPARE zfbStmt FROM @zfbSql;
  EXECUTE zfbStmt USING @zfbNo, @zfbNo;
  DEALLOCATE PREPARE zfbStmt;
END //

-- Manager/ProjectControlP: every work order, for an administrator (staffNo of userType 3) only.
CREATE PROCEDURE selectSGBD_Admin(IN staffNo INT)
BEGIN
  SELECT z.CID, z.DocNo, z.Title, z.StaffName, z.YZName, z.YZTel, z.YZAddressD, z.SGName,
         s.StaffNo, s.MobileTel, DATE_FORMAT(z.TrnDate, '%Y-%m-%d %H:%i') AS TrnDate,
         (SELECT COUNT(*) FROM imgInfoOfPiping p WHERE p.CID = z.CID) AS PhotoCount
  FROM zfbConsM z LEFT JOIN basStaff s ON s.StaffNo = z.StaffNo
  WHERE accountIsAdmin(staffNo)
  ORDER BY z.CID DESC;
END //

-- Manager/ProjectPDetail DelProject: an administrator deletes order id with its photos;
-- chrReturn '0' with Table 0 ProjectPath (the folder the page removes), else the message shown.
CREATE PROCEDURE deleteSGBD_Admin(IN staffNo INT, IN id INT, OUT chrReturn VARCHAR(100))
BEGIN
  IF NOT accountIsAdmin(staffNo) THEN
    SET chrReturn = '无后台操作权限!';
  ELSEIF NOT EXISTS (SELECT 1 FROM zfbConsM z WHERE z.CID = id) THEN
    SET chrReturn = '工单不存在!';
  ELSE
    SELECT z.ProjectPath FROM zfbConsM z WHERE z.CID = id;
    DELETE FROM imgInfoOfPiping WHERE CID = id;
    DELETE FROM zfbConsM WHERE CID = id;
    SET chrReturn = '0';
  END IF;
END //

DELIMITER ;
