-- Tour editing: the company and site panorama editors (CompanyPano, constructionsitepano), scene
-- order and titles, groups (PanoGroup, PanoGroup_GD), background music (PanoBGM, PanoBGM_GD,
-- PanoBGMS, PanoBGMS_GD) and the floor plan (HuxingAdd).
-- A project is the account's to edit when it is its own or one of its child accounts' (as
-- constructionsitepano's ChecekProjectID reads it).
DELIMITER //

CREATE FUNCTION panoProjectOwned(staffNo INT, projectID INT) RETURNS INT READS SQL DATA
  RETURN EXISTS (SELECT 1 FROM MyConstructionSite m WHERE m.ID = projectID AND accountOwned(staffNo, m.StaffNo)) //

-- The project's tour folder (site-relative, ending in '/'): ProjectPath, else the folder the pages
-- build for it (userSource/{StaffNo}/{ID}/ for the company panorama, userSource_GD/... for a site).
CREATE FUNCTION panoProjectPath(projectID INT) RETURNS VARCHAR(200) READS SQL DATA
  RETURN (SELECT COALESCE(NULLIF(TRIM(m.ProjectPath), ''),
                          CONCAT(IF(m.projectType = 1, 'userSource/', 'userSource_GD/'), m.StaffNo, '/', m.ID, '/'))
          FROM MyConstructionSite m WHERE m.ID = projectID) //

-- CompanyPano: the account's company panorama (projectType 1), made with three groups the first
-- time. chrReturn '1' and Table 0: its groups (ConstructionSiteID, GroupName, value); '0' when
-- the account does not exist.
CREATE PROCEDURE creatDefaultPanosProject(IN staffNo INT, OUT chrReturn VARCHAR(100))
BEGIN
  DECLARE pid INT;
  SET chrReturn = '0';
  IF EXISTS (SELECT 1 FROM basStaff s WHERE s.StaffNo = staffNo) THEN
    SELECT MIN(m.ID) INTO pid FROM MyConstructionSite m WHERE m.StaffNo = staffNo AND m.projectType = 1;
    IF pid IS NULL THEN
      INSERT INTO MyConstructionSite (StaffNo, projectType, Title) VALUES (staffNo, 1, '公司全景');
      SET pid = LAST_INSERT_ID();
      UPDATE MyConstructionSite m SET m.ProjectPath = CONCAT('userSource/', staffNo, '/', pid, '/') WHERE m.ID = pid;
      INSERT INTO ConstructionSiteGroupInfo (ConstructionSiteID, value, GroupName)
      VALUES (pid, 1, '默认项目组1'), (pid, 2, '默认项目组2'), (pid, 3, '默认项目组3');
    END IF;
    SELECT g.ConstructionSiteID, g.GroupName, g.value
    FROM ConstructionSiteGroupInfo g WHERE g.ConstructionSiteID = pid ORDER BY g.value;
    SET chrReturn = '1';
  END IF;
END //

-- CompanyPano ShowGroupSource (ifHuxing 0): Tables 0..2, the scenes of groups 1..3 in their order
-- (FileName, ID, imgPath, SceneTitle). HuxingAdd (ifHuxing 1): Table 0, the floor plan (imgPath).
-- chrReturn '0' on success, else the message the pages show.
CREATE PROCEDURE selectTypeof_imgInfoOfPanosProjectNew(IN staffNo INT, IN projectID INT, IN ifHuxing INT, OUT chrReturn VARCHAR(100))
BEGIN
  IF panoProjectOwned(staffNo, projectID) = 0 THEN
    SET chrReturn = '项目编号有误';
  ELSEIF ifHuxing = 1 THEN
    SELECT i.ID, i.FileName, i.imgPath FROM imgInfoOfPanosProject i
    WHERE i.projectID = projectID AND i.ifHuxing = 1 ORDER BY i.ID;
    SET chrReturn = '0';
  ELSE
    SELECT i.FileName, i.ID, i.imgPath, i.SceneTitle FROM imgInfoOfPanosProject i
    WHERE i.projectID = projectID AND i.ifHuxing = 0 AND i.projectGroup = 1 ORDER BY i.orderNo, i.ID;
    SELECT i.FileName, i.ID, i.imgPath, i.SceneTitle FROM imgInfoOfPanosProject i
    WHERE i.projectID = projectID AND i.ifHuxing = 0 AND i.projectGroup = 2 ORDER BY i.orderNo, i.ID;
    SELECT i.FileName, i.ID, i.imgPath, i.SceneTitle FROM imgInfoOfPanosProject i
    WHERE i.projectID = projectID AND i.ifHuxing = 0 AND i.projectGroup = 3 ORDER BY i.orderNo, i.ID;
    SET chrReturn = '0';
  END IF;
END //

-- constructionsitepano ShowGroupSource: Tables 0..5, the scenes of groups 1..6 (empty for a
-- project that is not the account's).
CREATE PROCEDURE selectTypeof_imgInfoOfPanosProjectNewGD(IN staffNo INT, IN projectID INT, IN ifHuxing INT)
BEGIN
  DECLARE g INT DEFAULT 1;
  DECLARE owned INT DEFAULT panoProjectOwned(staffNo, projectID);
  WHILE g <= 6 DO
    SELECT i.FileName, i.ID, i.imgPath, i.SceneTitle FROM imgInfoOfPanosProject i
    WHERE owned = 1 AND i.projectID = projectID AND i.ifHuxing = ifHuxing AND i.projectGroup = g
    ORDER BY i.orderNo, i.ID;
    SET g = g + 1;
  END WHILE;
END //

-- constructionsitepano RemoveKr: the scene rows of that file in the account's projects.
-- chrReturn '1' when deleted, '0' when none is the account's.
CREATE PROCEDURE deleteImgFromConstructionSite(IN staffNo VARCHAR(20), IN fileName VARCHAR(200), OUT chrReturn VARCHAR(100))
BEGIN
  DELETE i FROM imgInfoOfPanosProject i
  WHERE i.FileName = fileName AND i.ifHuxing = 0 AND panoProjectOwned(staffNo, i.projectID) = 1;
  SET chrReturn = IF(ROW_COUNT() > 0, '1', '0');
END //

-- Displace (both editors): swaps the scene with its neighbour in the group, l the one before, r the
-- one after. chrReturn '{tour folder}+{FileName}', or '0' when there is none or the scene is not
-- the account's.
CREATE PROCEDURE Displace_imgInfoOfPanosProject(IN staffNo VARCHAR(20), IN imgID VARCHAR(20), IN tag VARCHAR(10), OUT chrReturn VARCHAR(100))
BEGIN
  DECLARE pid, grp, ord, otherID, otherOrd INT;
  DECLARE fname VARCHAR(200);
  SET chrReturn = '0';
  SELECT i.projectID, i.projectGroup, i.orderNo, i.FileName INTO pid, grp, ord, fname
  FROM imgInfoOfPanosProject i WHERE i.ID = imgID AND i.ifHuxing = 0;
  IF pid IS NOT NULL AND panoProjectOwned(staffNo, pid) = 1 THEN
    IF tag = 'l' THEN
      SELECT i.ID, i.orderNo INTO otherID, otherOrd FROM imgInfoOfPanosProject i
      WHERE i.projectID = pid AND i.projectGroup = grp AND i.ifHuxing = 0
        AND (i.orderNo < ord OR (i.orderNo = ord AND i.ID < imgID))
      ORDER BY i.orderNo DESC, i.ID DESC LIMIT 1;
    ELSEIF tag = 'r' THEN
      SELECT i.ID, i.orderNo INTO otherID, otherOrd FROM imgInfoOfPanosProject i
      WHERE i.projectID = pid AND i.projectGroup = grp AND i.ifHuxing = 0
        AND (i.orderNo > ord OR (i.orderNo = ord AND i.ID > imgID))
      ORDER BY i.orderNo, i.ID LIMIT 1;
    END IF;
    IF otherID IS NOT NULL THEN
      IF otherOrd = ord THEN
        SET otherOrd = IF(tag = 'l', ord - 1, ord + 1);
      END IF;
      UPDATE imgInfoOfPanosProject i SET i.orderNo = otherOrd WHERE i.ID = imgID;
      UPDATE imgInfoOfPanosProject i SET i.orderNo = ord WHERE i.ID = otherID;
      SET chrReturn = CONCAT(panoProjectPath(pid), '+', fname);
    END IF;
  END IF;
END //

-- ImgTitleUpdate (both editors): the scene's new title. chrReturn its imgPath, or '0' when the
-- scene is not the account's.
CREATE PROCEDURE updateImgInfoOfPanosProjectTitle(IN staffNo VARCHAR(20), IN imgID VARCHAR(20), IN title VARCHAR(100), OUT chrReturn VARCHAR(100))
BEGIN
  SET chrReturn = '0';
  SELECT i.imgPath INTO chrReturn FROM imgInfoOfPanosProject i
  WHERE i.ID = imgID AND i.ifHuxing = 0 AND panoProjectOwned(staffNo, i.projectID) = 1;
  IF chrReturn <> '0' THEN
    UPDATE imgInfoOfPanosProject i SET i.SceneTitle = title WHERE i.ID = imgID;
  END IF;
END //

-- PanoBGM / PanoBGM_GD (sourceType 0): the global music library (BgmID, BgmName); PanoBGMS /
-- PanoBGMS_GD (sourceType 1): the account's own mp3 materials (sourceID, sourceName). ifbgm is the
-- project's music switch; the track in use comes first. chrReturn '0', or the message shown.
CREATE PROCEDURE getSoundsSource(IN staffno INT, IN projectID INT, IN sourceType INT, OUT chrReturn VARCHAR(100))
BEGIN
  DECLARE onoff, current, kind INT;
  IF panoProjectOwned(staffno, projectID) = 0 THEN
    SET chrReturn = '项目编号有误';
  ELSE
    SELECT m.IFBgm, m.BGMID, m.BGMType INTO onoff, current, kind FROM MyConstructionSite m WHERE m.ID = projectID;
    IF sourceType = 0 THEN
      SELECT b.BgmID, b.BgmName, onoff AS ifbgm FROM panoBGM b
      ORDER BY (kind = 0 AND b.BgmID = current) DESC, b.BgmID;
    ELSE
      SELECT l.sourceID, l.sourceName, onoff AS ifbgm FROM sourceLibrary l
      WHERE l.staffNo = staffno AND l.sourceType = 1
      ORDER BY (kind = 1 AND l.sourceID = current) DESC, l.sourceID;
    END IF;
    -- second table, one row even when the list is empty: the switch and the track in force
    SELECT onoff AS ifbgm, IF(onoff = 1, IF(kind = 1, (SELECT l.sourceName FROM sourceLibrary l WHERE l.sourceID = current),
      (SELECT b.BgmName FROM panoBGM b WHERE b.BgmID = current)), '') AS bgmInForce;
    SET chrReturn = '0';
  END IF;
END //

-- PanoBGM / PanoBGM_GD SaveBGM: music on (with that global track) or off. chrReturn the project's
-- tour folder, or '0' when the project is not the account's.
CREATE PROCEDURE editPanoBGM(IN staffNo VARCHAR(20), IN panoID VARCHAR(20), IN BGMID VARCHAR(20), IN IFBgm VARCHAR(10), OUT chrReturn VARCHAR(100))
BEGIN
  SET chrReturn = '0';
  IF panoProjectOwned(staffNo, panoID) = 1 THEN
    UPDATE MyConstructionSite m
    SET m.IFBgm = IF(IFBgm = '1', 1, 0),
        m.BGMID = IF(IFBgm = '1', BGMID, m.BGMID),
        m.BGMType = IF(IFBgm = '1', 0, m.BGMType)
    WHERE m.ID = panoID;
    SET chrReturn = panoProjectPath(panoID);
  END IF;
END //

-- PanoBGMS / PanoBGMS_GD SaveBGM: the same with one of the account's own mp3 materials.
CREATE PROCEDURE editPanoBGMSource(IN staffNo VARCHAR(20), IN panoID VARCHAR(20), IN BGMID VARCHAR(20), IN IFBgm VARCHAR(10), OUT chrReturn VARCHAR(100))
BEGIN
  SET chrReturn = '0';
  IF panoProjectOwned(staffNo, panoID) = 1
     AND (IFBgm <> '1' OR EXISTS (SELECT 1 FROM sourceLibrary l WHERE l.sourceID = BGMID AND l.staffNo = staffNo)) THEN
    UPDATE MyConstructionSite m
    SET m.IFBgm = IF(IFBgm = '1', 1, 0),
        m.BGMID = IF(IFBgm = '1', BGMID, m.BGMID),
        m.BGMType = IF(IFBgm = '1', 1, m.BGMType)
    WHERE m.ID = panoID;
    SET chrReturn = panoProjectPath(panoID);
  END IF;
END //

-- PanoGroup / PanoGroup_GD: one row with the names (Group1..Group6) and visibility (Visable1..6)
-- of the project's groups; no result at all when the project is not the account's.
CREATE PROCEDURE getConstructionSiteGroupinfo(IN staffNo INT, IN projectID INT)
BEGIN
  IF panoProjectOwned(staffNo, projectID) = 1 THEN
    SELECT MAX(CASE WHEN g.value = 1 THEN g.GroupName END) AS Group1,
           MAX(CASE WHEN g.value = 2 THEN g.GroupName END) AS Group2,
           MAX(CASE WHEN g.value = 3 THEN g.GroupName END) AS Group3,
           MAX(CASE WHEN g.value = 4 THEN g.GroupName END) AS Group4,
           MAX(CASE WHEN g.value = 5 THEN g.GroupName END) AS Group5,
           MAX(CASE WHEN g.value = 6 THEN g.GroupName END) AS Group6,
           MAX(CASE WHEN g.value = 1 THEN g.Visable END) AS Visable1,
           MAX(CASE WHEN g.value = 2 THEN g.Visable END) AS Visable2,
           MAX(CASE WHEN g.value = 3 THEN g.Visable END) AS Visable3,
           MAX(CASE WHEN g.value = 4 THEN g.Visable END) AS Visable4,
           MAX(CASE WHEN g.value = 5 THEN g.Visable END) AS Visable5,
           MAX(CASE WHEN g.value = 6 THEN g.Visable END) AS Visable6
    FROM ConstructionSiteGroupInfo g WHERE g.ConstructionSiteID = projectID;
  END IF;
END //

-- PanoGroup / PanoGroup_GD save: a group's name and visibility. chrReturn the project's tour
-- folder, or '' when the project is not the account's.
CREATE PROCEDURE updateConstructionSiteGroupinfo(IN staffNo VARCHAR(20), IN projectID VARCHAR(20), IN "group" VARCHAR(10),
  IN groupName VARCHAR(20), IN visable VARCHAR(10), OUT chrReturn VARCHAR(100))
BEGIN
  SET chrReturn = '';
  IF panoProjectOwned(staffNo, projectID) = 1 THEN
    UPDATE ConstructionSiteGroupInfo g SET g.GroupName = groupName, g.Visable = IF(visable = '1', 1, 0)
    WHERE g.ConstructionSiteID = projectID AND g.value = "group";
    SET chrReturn = panoProjectPath(projectID);
  END IF;
END //

-- HuxingAdd: the project's floor plan (one ifHuxing 1 row). chrReturn the file's path
-- ({tour folder}{fileName}), or '0' when the project is not the account's.
CREATE PROCEDURE saveimgInfoOfPanosProject_Huxing(IN staffNo INT, IN projectID INT, IN fileName VARCHAR(200), OUT chrReturn VARCHAR(100))
BEGIN
  SET chrReturn = '0';
  IF panoProjectOwned(staffNo, projectID) = 1 THEN
    SET chrReturn = CONCAT(panoProjectPath(projectID), fileName);
    IF EXISTS (SELECT 1 FROM imgInfoOfPanosProject i WHERE i.projectID = projectID AND i.ifHuxing = 1) THEN
      UPDATE imgInfoOfPanosProject i SET i.FileName = fileName, i.imgPath = chrReturn
      WHERE i.projectID = projectID AND i.ifHuxing = 1;
    ELSE
      INSERT INTO imgInfoOfPanosProject (projectID, staffNo, FileName, imgPath, ifHuxing)
      VALUES (projectID, staffNo, fileName, chrReturn, 1);
    END IF;
  END IF;
END //

DELIMITER ;
