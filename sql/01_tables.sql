-- Tables the site's jobs read and write (MariaDB stands in for SQL Server; sql_mode=MSSQL,
-- lower_case_table_names=1). Derived from the inline SQL of the pages, the result columns the
-- pages read from the procedures, and the XML the pages send to the SaveDataXML procedures.
-- Column names are spelt as the C# reads them.
-- Flags the C# compares with "1"/"0" (IF*, if*, SiteState, InformationType, userType...) are INT,
-- never TINYINT(1)/BIT: MySqlConnector would hand those back as booleans ("True").
-- Numbers typed free-hand in forms (area, price) stay VARCHAR, so that '' and the typed text
-- round-trip unchanged.

SET NAMES utf8mb4;

-- Accounts. userType: 0 normal (free), 1 VIP (time-limited, VIPStartTime/VIPEndTime),
-- 2 child account (SuperiorAccount = parent StaffNo), 3 administrator (LoginAdmin);
-- further values come from basUserType rows added by the admin.
-- Password: MD5 as upper-case hex (FormsAuthentication.HashPasswordForStoringInConfigFile).
-- Callers: LoginAdmin (select ... where MobileTel, Password, userType=3), fileupload.ashx
-- (update logoImg / bottomImg), UpdateChildAccount (select * ... SuperiorAccount), ShowPano,
-- tour_editor, constructionsitepano, SGBDDetails (StaffNo or SuperiorAccount);
-- childBasstaffAddNew (AddAccount, AddChildAccount, register_zfb, UpdateAccount,
-- UpdateChildAccount), BasstaffupdatePartial (AccountSettingV, PwdAdmin),
-- loginBandDate_adminEditAcoount, SysGetAccountInfor, selectPanoInitialInfo, unsubscribe.
CREATE TABLE basStaff (
  StaffNo         INT NOT NULL AUTO_INCREMENT,
  StaffName       VARCHAR(50)  NULL,
  MobileTel       VARCHAR(30)  NULL,            -- login name
  Password        VARCHAR(64)  NULL,
  userType        INT NOT NULL DEFAULT 0,
  SuperiorAccount INT NULL,                     -- parent StaffNo of a child account
  VIPStartTime    DATETIME NULL,
  VIPEndTime      DATETIME NULL,
  logoImg         VARCHAR(300) NULL,            -- uploadFile/logo/{StaffNo}/companyLogo.png
  bottomImg       VARCHAR(300) NULL,            -- uploadFile/bottom/{StaffNo}/bottom.jpg
  OpenID          VARCHAR(100) NULL,            -- WeChat (register_zfb)
  DeptNo          VARCHAR(20)  NULL,            -- UserInfo.DeptNo
  CreateDate      DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (StaffNo),
  KEY IX_basStaff_MobileTel (MobileTel),
  KEY IX_basStaff_SuperiorAccount (SuperiorAccount)
) DEFAULT CHARSET=utf8mb4;

-- Account types (plans) and their rights. userType is the value basStaff.userType holds
-- (0..3 as above; no AUTO_INCREMENT because 0 is a real key: userTypeAdd_admin gives max+1).
-- Callers: userTypeAdd_admin (AddUserType Flag 1, EditUserType Flag 2), UserTypeALl_Admin,
-- loginBandDate_adminEditUserType, loginBandDate_adminEditAcoount (T1), deleteUserType_Admin,
-- SysGetAccountInfor / sysGetEnterpriseInfo (typeName), the list procedures' right table
-- (ifDownload, ifTransfer read by MyConstructionSite / CompletedConstructionSite).
CREATE TABLE basUserType (
  userType       INT NOT NULL,
  typeName       VARCHAR(50) NOT NULL,
  projectlimit   INT NOT NULL DEFAULT 0,        -- how many projects
  childlimit     INT NOT NULL DEFAULT 0,        -- how many child accounts
  ifDownload     INT NOT NULL DEFAULT 0,
  ifTransfer     INT NOT NULL DEFAULT 0,
  ifChildAccount INT NOT NULL DEFAULT 0,
  PRIMARY KEY (userType)
) DEFAULT CHARSET=utf8mb4;

-- Company information, one row per account.
-- Callers: sysGetEnterpriseInfo (EnterpriseInfo, Index, UpdateEnterprise, ShareUrlHelper),
-- updateOrInsertEnterpriseInfo (EnterpriseInfo, UpdateEnterprise), selectPanoInitialInfo (companyName).
CREATE TABLE EnterpriseInfo (
  staffNo         INT NOT NULL,
  companyName     VARCHAR(50)  NULL,
  linkPhone       VARCHAR(30)  NULL,
  linkman         VARCHAR(50)  NULL,
  companyAddress1 VARCHAR(150) NULL,
  companyAddress2 VARCHAR(150) NULL,
  CompanyWebsite  VARCHAR(100) NULL,
  LogoPath        VARCHAR(200) NULL,            -- uploadFile/companyLogo/{staffNo}/Logo.jpg
  companyProfile  VARCHAR(500) NULL,
  isUseLinkUrl    INT NOT NULL DEFAULT 0,
  UpdateDate      DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (staffNo)
) DEFAULT CHARSET=utf8mb4;

-- Panorama projects: construction sites (projectType 0) and the account's company panorama
-- (projectType 1, made by creatDefaultPanosProject, found by getCompanyPanosIDAndSavePath).
-- InformationType 0 线上 / 1 线下; SiteState 0 在装 / 1 已完工. ProjectPath: site-relative tour
-- folder (userSource_GD/{StaffNo}/{ID}/ or userSource/{StaffNo}/{ID}/), ending in '/'.
-- Callers: ConstructionSiteDetailed / EditProject (select *), ShowPano (Title, HouseDescription,
-- projectPath, IFshare, FirstScene, StaffNo, IFRollingCaptions, RollingCaptionsText,
-- IFVRcomponents, officialWebAddress, IFHuxing), CompanyPano / constructionsitepano (update
-- projectPath / IF*), MyConstructionSiteSave.ashx SiteSaveaddVR (update IF*, FirstScene,
-- SkinFormwork, OfficialWebAddress, BrowsePasswords, RollingCaptionsText) and the list search
-- fragments (a.Title, a.DocNo, a.CreateDate, a.InformationType, a.SiteState), tour_editor,
-- fileupload.ashx, ShareUrlHelper; constructionSiteAddNew, selectMyConstructionSiteInfo,
-- MyConstructionSite_Page(login), CompletedConstructionSite_Pagelogin, MyConstructionSite_transform,
-- DeleteConstructionSite, relationshipBetweenProjectIDandStaffNo, improPano_Admin, transferGD,
-- getShowSourceOfDocNo (ttype 1), editPanoBGM / editPanoBGMSource / getSoundsSource (IFBgm, BGMID).
CREATE TABLE MyConstructionSite (
  ID                   INT NOT NULL AUTO_INCREMENT,
  StaffNo              INT NOT NULL,
  projectType          INT NOT NULL DEFAULT 0,  -- 0 construction site, 1 company panorama
  Title                VARCHAR(100) NULL,
  DocNo                VARCHAR(50)  NULL,       -- work-order number (ConsForm/Login look-up)
  Region               VARCHAR(100) NULL,
  DetailedAddress      VARCHAR(200) NULL,
  InformationType      INT NOT NULL DEFAULT 0,
  SiteState            INT NOT NULL DEFAULT 0,
  RoomType1            VARCHAR(20)  NULL,       -- option text (室)
  RoomType2            VARCHAR(20)  NULL,       -- (厅)
  RoomType3            VARCHAR(20)  NULL,       -- (卫)
  ArchitectureAcreage  VARCHAR(20)  NULL,
  RenovationTotalPrice VARCHAR(20)  NULL,
  DecorationStyle      VARCHAR(20)  NULL,
  DecorationMethod     VARCHAR(20)  NULL,
  BuildingInformation  VARCHAR(100) NULL,
  Contacts             VARCHAR(50)  NULL,
  ContactNumber        VARCHAR(30)  NULL,
  HouseDescription     VARCHAR(1000) NULL,
  ProjectPath          VARCHAR(200) NULL,
  CreateDate           DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  -- tour options (1 on, 0 off)
  IFgyroscope          INT NOT NULL DEFAULT 0,
  IFVRcomponents       INT NOT NULL DEFAULT 0,
  IFmessage            INT NOT NULL DEFAULT 0,
  IFshare              INT NOT NULL DEFAULT 0,  -- 1: anyone may view ShowPano
  IFFabulous           INT NOT NULL DEFAULT 0,
  IFHuxing             INT NOT NULL DEFAULT 0,
  IFAsteroid           INT NOT NULL DEFAULT 0,
  IFPopularity         INT NOT NULL DEFAULT 0,
  IFBrowsePasswords    INT NOT NULL DEFAULT 0,
  IFRollingCaptions    INT NOT NULL DEFAULT 0,
  IFProjectRotation    INT NOT NULL DEFAULT 0,
  FirstScene           VARCHAR(100) NULL,
  SkinFormwork         VARCHAR(50)  NULL,
  OfficialWebAddress   VARCHAR(200) NULL,
  BrowsePasswords      VARCHAR(50)  NULL,
  RollingCaptionsText  VARCHAR(500) NULL,
  -- background music: IFBgm on/off, BGMID = panoBGM.BgmID (BGMType 0, editPanoBGM)
  -- or sourceLibrary.sourceID (BGMType 1, editPanoBGMSource)
  IFBgm                INT NOT NULL DEFAULT 0,
  BGMID                INT NULL,
  BGMType              INT NULL,
  PRIMARY KEY (ID),
  KEY IX_MyConstructionSite_StaffNo (StaffNo, projectType),
  KEY IX_MyConstructionSite_DocNo (DocNo)
) DEFAULT CHARSET=utf8mb4;

-- Scene groups of a project: value 1..6 (1..3 for the company panorama), name and visibility.
-- Rows: getCompanyPanosIDAndSavePath, creatDefaultPanosProject, selectMyConstructionSiteInfo (T1),
-- getConstructionSitePanosIDAndGroupInfo give ConstructionSiteID, GroupName, value;
-- getConstructionSiteGroupinfo pivots to Group1..Group6 / Visable1..Visable6;
-- updateConstructionSiteGroupinfo (PanoGroup, PanoGroup_GD) writes GroupName / Visable.
CREATE TABLE ConstructionSiteGroupInfo (
  ConstructionSiteID INT NOT NULL,             -- MyConstructionSite.ID
  value              INT NOT NULL,             -- group number
  GroupName          VARCHAR(20) NOT NULL,
  Visable            INT NOT NULL DEFAULT 1,
  PRIMARY KEY (ConstructionSiteID, value)
) DEFAULT CHARSET=utf8mb4;

-- Panorama scenes (images) of a project, per group, plus the floor plan (ifHuxing 1).
-- imgPath: site-relative path of the image file; FileName: the file name (scene_{name} in tour.xml).
-- Callers: CompanyPano RemoveKr (delete ... where FileName like), saveimgInfoOfPanosProject_PanoSource
-- (fileupload.ashx; returns SceneTitle), updateImgInfoOfPanosProject_PanoSource (ReplaceImg),
-- checkimgId_returnPath, selectTypeof_imgInfoOfPanosProject(New)(NewGD) (FileName, ID, imgPath,
-- SceneTitle), Displace_imgInfoOfPanosProject (orderNo), updateImgInfoOfPanosProjectTitle,
-- deleteImgFromConstructionSite, saveimgInfoOfPanosProject_Huxing (HuxingAdd).
CREATE TABLE imgInfoOfPanosProject (
  ID           INT NOT NULL AUTO_INCREMENT,
  projectID    INT NOT NULL,                   -- MyConstructionSite.ID
  staffNo      INT NOT NULL,
  projectGroup INT NULL,                       -- ConstructionSiteGroupInfo.value
  FileName     VARCHAR(200) NULL,
  imgPath      VARCHAR(300) NULL,
  SceneTitle   VARCHAR(100) NULL,
  ifHuxing     INT NOT NULL DEFAULT 0,         -- 1: floor-plan image, not a scene
  orderNo      INT NOT NULL DEFAULT 0,         -- order within the group (Displace)
  CreateDate   DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (ID),
  KEY IX_imgInfoOfPanosProject_project (projectID, projectGroup, orderNo),
  KEY IX_imgInfoOfPanosProject_FileName (FileName)
) DEFAULT CHARSET=utf8mb4;

-- Global background-music library; the files are ~/panoBGM/{BgmName}.
-- Callers: getSoundsSource with sourceType 0 (PanoBGM, PanoBGM_GD: BgmID, BgmName, ifbgm), editPanoBGM.
CREATE TABLE panoBGM (
  BgmID   INT NOT NULL AUTO_INCREMENT,
  BgmName VARCHAR(200) NOT NULL,
  PRIMARY KEY (BgmID)
) DEFAULT CHARSET=utf8mb4;

-- The user's own material library (images, sourceType 0; mp3, sourceType 1).
-- Callers: fileupload.ashx SaveSource (insert staffNo, sourceName, createTime, sourcePath,
-- MobileTel, sourceType), pictureLibrary (select ... where staffNo), PanoBGMS / PanoBGMS_GD
-- (select sourcePath where sourceID), getSoundsSource with sourceType 1 (sourceID, sourceName),
-- editPanoBGMSource, deleteSourceByID, unsubscribe.
CREATE TABLE sourceLibrary (
  sourceID   INT NOT NULL AUTO_INCREMENT,
  staffNo    INT NOT NULL,
  sourceName VARCHAR(200) NULL,
  sourcePath VARCHAR(300) NULL,                -- uploadFile/source/{staffNo}/...
  sourceType INT NOT NULL DEFAULT 0,
  MobileTel  VARCHAR(30)  NULL,
  createTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (sourceID),
  KEY IX_sourceLibrary_staffNo (staffNo, sourceType)
) DEFAULT CHARSET=utf8mb4;

-- Pipe-diagram work orders (施工报单). StaffName holds the dealer (经销商, txtJXS);
-- YZ* = owner (业主), SG* = plumber (施工). ProjectPath: folder of the order's photos.
-- Callers: new_wahAdjustSave (SGBD Flag 1, SGBDDetails Flag 2), SGBDDetails (select * where CID),
-- fileupload.ashx TP=pp (select ProjectPath where CID), ShareUrlHelper (StaffNo, Memo by CID /
-- DocNo), SGBDList_Pagelogin / SGBDList_Page (a.TrnDate, a.DocNo, a.Title), DeleteSGBD,
-- zfbConsM_Get, getShowSourceOfDocNo (ttype 2), deleteSGBD_Admin.
CREATE TABLE zfbConsM (
  CID         INT NOT NULL AUTO_INCREMENT,
  StaffNo     INT NOT NULL,
  DocNo       VARCHAR(50)  NULL,
  Title       VARCHAR(100) NULL,
  StaffName   VARCHAR(50)  NULL,
  YZName      VARCHAR(50)  NULL,
  YZTel       VARCHAR(30)  NULL,
  YZAddress   VARCHAR(200) NULL,
  YZAddressD  VARCHAR(200) NULL,
  SGName      VARCHAR(50)  NULL,
  SGTel       VARCHAR(30)  NULL,
  Memo        VARCHAR(1000) NULL,
  ProjectPath VARCHAR(200) NULL,
  TrnDate     DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (CID),
  KEY IX_zfbConsM_StaffNo (StaffNo),
  KEY IX_zfbConsM_DocNo (DocNo)
) DEFAULT CHARSET=utf8mb4;

-- Piping photos of a work order, per room group (projectGroup = pipingGroupInfo.GroupIndex).
-- Callers: fileupload.ashx TP=pp (insert CID, staffno, imgpath, projectGroup, FileName, TrnDate),
-- selectImgInfoOfPiping(_Admin) (imgPath, id; SceneTitle may be given as FileName),
-- selectImgInfoOfPipingGroup_Admin, deleteImgFromSGBD, DeleteSGBD (imgPath).
CREATE TABLE imgInfoOfPiping (
  id           INT NOT NULL AUTO_INCREMENT,
  CID          INT NOT NULL,                   -- zfbConsM.CID
  staffno      INT NOT NULL,
  imgpath      VARCHAR(300) NULL,
  projectGroup INT NULL,
  FileName     VARCHAR(200) NULL,
  TrnDate      DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (id),
  KEY IX_imgInfoOfPiping_CID (CID, projectGroup)
) DEFAULT CHARSET=utf8mb4;

-- Room groups of the piping photos (fixed list; names as ShowP / ShowSourceP title their 23
-- strips, in the same order). GroupIndex 1..23 is the value PipingDiagram / uploadFile_Piping
-- send (Group=1..23, option value GroupIndex); ShowP / CarouselSelf count the same groups 0..22.
-- Callers: selectPipingGroupInfo (GroupName, GroupIndex), selectImgInfoOfPiping (one table per row).
CREATE TABLE pipingGroupInfo (
  GroupIndex INT NOT NULL,
  GroupName  VARCHAR(20) NOT NULL,
  PRIMARY KEY (GroupIndex)
) DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO pipingGroupInfo (GroupIndex, GroupName) VALUES
  (1, '厨房'), (2, '主卫'), (3, '客卫'), (4, '过道'), (5, '客厅'), (6, '阳台'), (7, '试压'),
  (8, '其它'), (9, '地下室'), (10, '二楼主卫'), (11, '三楼主卫'), (12, '四楼主卫'),
  (13, '二楼客卫'), (14, '三楼客卫'), (15, '四楼客卫'), (16, '二楼过道'), (17, '三楼过道'),
  (18, '二楼阳台'), (19, '三楼阳台'), (20, '四楼阳台'), (21, '二楼客厅'), (22, '三楼客厅'),
  (23, '四楼客厅');
