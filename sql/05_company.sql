-- Company information (EnterpriseInfo.aspx, Manager/UpdateEnterprise.aspx).
DELIMITER //

-- Saves the company information of an account: updates its EnterpriseInfo row, or adds one when
-- none was saved yet. Callers read no result (success is "no error").
CREATE PROCEDURE updateOrInsertEnterpriseInfo(IN staffNo INT, IN companyName VARCHAR(50),
  IN linkPhone VARCHAR(30), IN linkman VARCHAR(10), IN companyAddress1 VARCHAR(150),
  IN CompanyWebsite VARCHAR(50), IN LogoPath VARCHAR(100), IN companyProfile VARCHAR(150),
  IN companyAddress2 VARCHAR(150), IN isUseLinkUrl INT)
BEGIN
  IF EXISTS (SELECT 1 FROM EnterpriseInfo e WHERE e.staffNo = staffNo) THEN
    UPDATE EnterpriseInfo e
    SET e.companyName = companyName, e.linkPhone = linkPhone, e.linkman = linkman,
        e.companyAddress1 = companyAddress1, e.companyAddress2 = companyAddress2,
        e.CompanyWebsite = CompanyWebsite, e.LogoPath = LogoPath,
        e.companyProfile = companyProfile, e.isUseLinkUrl = IFNULL(isUseLinkUrl, 0),
        e.UpdateDate = NOW()
    WHERE e.staffNo = staffNo;
  ELSE
    INSERT INTO EnterpriseInfo (staffNo, companyName, linkPhone, linkman, companyAddress1,
      companyAddress2, CompanyWebsite, LogoPath, companyProfile, isUseLinkUrl)
    VALUES (staffNo, companyName, linkPhone, linkman, companyAddress1,
      companyAddress2, CompanyWebsite, LogoPath, companyProfile, IFNULL(isUseLinkUrl, 0));
  END IF;
END //

DELIMITER ;
