-- Tour viewing (ShowPano.aspx, ShowPano_GD.aspx); the editors (CompanyPano, constructionsitepano,
-- tour_editor) call the same two procedures.
DELIMITER //

-- One project of the account or of one of its child accounts (as ShowPano's ownership check
-- reads it). projectTyp (0 construction site, 1 company panorama) does not narrow the look-up by
-- ID: ShowPano passes 0 for both kinds (CompanyPano links its company panorama to ShowPano.aspx).
-- Table 0: the project row (projectPath, Title, IF* options, RollingCaptionsText,
-- OfficialWebAddress...). Table 1: its scene groups (ConstructionSiteID, GroupName, value).
CREATE PROCEDURE selectMyConstructionSiteInfo(IN staffNo INT, IN projectTyp INT, IN id INT)
BEGIN
  SELECT m.*
  FROM MyConstructionSite m
  WHERE m.ID = id
    AND panoProjectOwned(staffNo, m.ID) = 1;
  SELECT g.ConstructionSiteID, g.GroupName, g.value, g.Visable
  FROM ConstructionSiteGroupInfo g
  JOIN MyConstructionSite m ON m.ID = g.ConstructionSiteID
  WHERE g.ConstructionSiteID = id
    AND panoProjectOwned(staffNo, m.ID) = 1
  ORDER BY g.value;
END //

-- The scene images (ifHuxing 0) or floor plans (ifHuxing 1) of a project, in one group or in all
-- (projectGroup NULL), in their order. Rows for the project's owner or its parent account, and
-- for anyone when the project is shared (IFshare 1), as ShowPano lets them view it.
CREATE PROCEDURE selectTypeof_imgInfoOfPanosProject(IN staffNo INT, IN projectID INT, IN projectGroup INT, IN ifHuxing INT)
BEGIN
  SELECT i.ID, i.FileName, i.imgPath, i.SceneTitle, i.projectGroup, i.orderNo
  FROM imgInfoOfPanosProject i
  JOIN MyConstructionSite m ON m.ID = i.projectID
  WHERE i.projectID = projectID AND i.ifHuxing = ifHuxing
    AND (projectGroup IS NULL OR i.projectGroup = projectGroup)
    AND (m.IFshare = 1 OR panoProjectOwned(staffNo, m.ID) = 1)
  ORDER BY i.orderNo, i.ID;
END //

DELIMITER ;
