-- Uploads: the material library (fileupload.ashx methodType, pictureLibrary), panorama images into
-- the groups of a project (fileupload.ashx projectID + Group / GroupGD, uploadFile_company,
-- uploadFile_GD) and the replacement of one scene's image (ReplaceImg, fileupload.ashx TP).
-- A project is the account's when it is its own or one of its child accounts' (panoProjectOwned,
-- and its folder panoProjectPath, both in sql/08_tours.sql; routines resolve when they are called).
DELIMITER //

-- fileupload.ashx GetSavePath, ImproPano: no row when the project does not exist; res 3 when it is
-- another account's; otherwise res 1 and myPath, the project's folder (site-relative, ending in '/';
-- a site saved without one gets the folder the pages build for it, userSource_GD/{StaffNo}/{ID}/).
CREATE PROCEDURE relationshipBetweenProjectIDandStaffNo(IN staffNo INT, IN projectID INT)
BEGIN
  SELECT IF(panoProjectOwned(staffNo, projectID) = 1, 1, 3) AS res, panoProjectPath(m.ID) AS myPath
  FROM MyConstructionSite m
  WHERE m.ID = projectID;
END //

-- fileupload.ashx SaveFile / SaveFileGD: one scene image of a project group. chrReturn is the new
-- scene's title (the group's name and its number in the group), or '' when the project is not
-- the account's.
CREATE PROCEDURE saveimgInfoOfPanosProject_PanoSource(IN staffNo VARCHAR(20), IN imgPath VARCHAR(300),
  IN projectID VARCHAR(20), IN FileName VARCHAR(200), IN projectGroup VARCHAR(20), OUT chrReturn VARCHAR(100))
BEGIN
  DECLARE nextNo INT;
  SET chrReturn = '';
  IF panoProjectOwned(staffNo, projectID) = 1 THEN
    SELECT COALESCE(MAX(i.orderNo), 0) + 1 INTO nextNo
    FROM imgInfoOfPanosProject i
    WHERE i.projectID = projectID AND i.projectGroup = projectGroup AND i.ifHuxing = 0;
    SELECT CONCAT(COALESCE((SELECT g.GroupName FROM ConstructionSiteGroupInfo g
                            WHERE g.ConstructionSiteID = projectID AND g.value = projectGroup), '场景'), nextNo)
      INTO chrReturn;
    INSERT INTO imgInfoOfPanosProject (projectID, staffNo, projectGroup, FileName, imgPath, SceneTitle, orderNo)
    VALUES (projectID, staffNo, projectGroup, FileName, imgPath, chrReturn, nextNo);
    -- a site saved without a folder keeps the one its images went to
    UPDATE MyConstructionSite m SET m.ProjectPath = LEFT(imgPath, CHAR_LENGTH(imgPath) - CHAR_LENGTH(FileName))
    WHERE m.ID = projectID AND NULLIF(TRIM(m.ProjectPath), '') IS NULL;
  END IF;
END //

-- ReplaceImg: chrReturn '0' when the image is not the account's; otherwise the folder of the
-- image (site-relative, ending in '/'), which the page hands to fileupload.ashx as savePath.
CREATE PROCEDURE checkimgId_returnPath(IN staffNo VARCHAR(20), IN imgID VARCHAR(20), OUT chrReturn VARCHAR(100))
BEGIN
  SET chrReturn = '0';
  SELECT LEFT(i.imgPath, CHAR_LENGTH(i.imgPath) - CHAR_LENGTH(i.FileName)) INTO chrReturn
  FROM imgInfoOfPanosProject i
  WHERE i.ID = imgID AND i.ifHuxing = 0 AND panoProjectOwned(staffNo, i.projectID) = 1;
END //

-- fileupload.ashx RepalceImg: the scene keeps its row, title and place; its file becomes the new
-- one. chrReturn is the old file name, or '0' when the image is not the account's.
CREATE PROCEDURE updateImgInfoOfPanosProject_PanoSource(IN staffNo VARCHAR(20), IN imgID VARCHAR(20),
  IN FileName VARCHAR(200), IN imgPath VARCHAR(300), OUT chrReturn VARCHAR(100))
BEGIN
  SET chrReturn = '0';
  SELECT i.FileName INTO chrReturn
  FROM imgInfoOfPanosProject i
  WHERE i.ID = imgID AND i.ifHuxing = 0 AND panoProjectOwned(staffNo, i.projectID) = 1;
  IF chrReturn <> '0' THEN
    UPDATE imgInfoOfPanosProject i SET i.FileName = FileName, i.imgPath = imgPath
    WHERE i.ID = imgID;
  END IF;
END //

-- fileupload.ashx ExecDroplet (first scene of a tour): the account's logo and bottom image, the
-- project's date and the company name for vtour/titleInfo.xml.
CREATE PROCEDURE selectPanoInitialInfo(IN projectID INT)
BEGIN
  SELECT s.bottomImg, s.logoImg, m.CreateDate, e.companyName
  FROM MyConstructionSite m
  JOIN basStaff s ON s.StaffNo = m.StaffNo
  LEFT JOIN EnterpriseInfo e ON e.staffNo = m.StaffNo
  WHERE m.ID = projectID;
END //

-- pictureLibrary Source_delID: deletes one material of the account; chrReturn is its file's path.
-- A material of another account raises '0', which the page answers with 账户与素材编号不匹配!.
CREATE PROCEDURE deleteSourceByID(IN staffNo VARCHAR(20), IN id VARCHAR(20), OUT chrReturn VARCHAR(100))
BEGIN
  SET chrReturn = NULL;
  SELECT s.sourcePath INTO chrReturn FROM sourceLibrary s WHERE s.sourceID = id AND s.staffNo = staffNo;
  IF chrReturn IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '0';
  END IF;
  DELETE FROM sourceLibrary WHERE sourceID = id;
END //

-- uploadFile_GD: the groups of one construction site of the account (no row for another's).
CREATE PROCEDURE getConstructionSitePanosIDAndGroupInfo(IN staffNo INT, IN id INT)
BEGIN
  SELECT g.ConstructionSiteID, g.GroupName, g.value
  FROM MyConstructionSite m
  JOIN ConstructionSiteGroupInfo g ON g.ConstructionSiteID = m.ID
  WHERE m.ID = id AND panoProjectOwned(staffNo, m.ID) = 1
  ORDER BY g.value;
END //

-- uploadFile_company: the groups of the account's company panorama (projectType 1) and its folder.
CREATE PROCEDURE getCompanyPanosIDAndSavePath(IN staffNo INT)
BEGIN
  SELECT g.ConstructionSiteID, g.GroupName, g.value, m.ProjectPath
  FROM MyConstructionSite m
  JOIN ConstructionSiteGroupInfo g ON g.ConstructionSiteID = m.ID
  WHERE m.StaffNo = staffNo AND m.projectType = 1
  ORDER BY m.ID, g.value;
END //

DELIMITER ;
