-- QuariVia tables (MariaDB 10.11, lower_case_table_names=1) and seed rows; db/start.sh loads it into a fresh database
CREATE TABLE AddressBook (
  ID int NOT NULL AUTO_INCREMENT,
  Name varchar(255),
  Email varchar(255),
  Company varchar(255),
  ProfessionalTitle varchar(255),
  Telephone varchar(255),
  Mobile varchar(255),
  Address varchar(255),
  Notes varchar(255),
  ContractUser varchar(255),
  PRIMARY KEY (ID)
);
CREATE TABLE Agenda (
  ID int NOT NULL AUTO_INCREMENT,
  MeetingID int,
  AgendaContent text,
  PRIMARY KEY (ID)
);
CREATE TABLE Attendees (
  ID int NOT NULL AUTO_INCREMENT,
  MeetingID int NOT NULL DEFAULT 0,
  ContactId int NOT NULL DEFAULT 0,
  Name varchar(255),
  Email varchar(255),
  Telephone varchar(255),
  AttendeeType int NOT NULL DEFAULT 0,
  Type int NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);
CREATE TABLE AttendeesTemplate (
  ID int NOT NULL AUTO_INCREMENT,
  TemplateID int NOT NULL DEFAULT 0,
  ContactID int NOT NULL DEFAULT 0,
  Name varchar(255),
  Email varchar(255),
  Telephone varchar(255),
  AttendeeType int NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);
CREATE TABLE Congauth (
  ID int NOT NULL AUTO_INCREMENT,
  roomid varchar(255),
  nodename varchar(255),
  PRIMARY KEY (ID)
);
CREATE TABLE Congservers (
  ID int NOT NULL AUTO_INCREMENT,
  nodename varchar(255),
  PRIMARY KEY (ID)
);
CREATE TABLE Depart (
  ID int NOT NULL AUTO_INCREMENT,
  Name varchar(255),
  Detail varchar(500),
  ParentID int NOT NULL DEFAULT 0,
  DepthID varchar(255),
  PRIMARY KEY (ID)
);
CREATE TABLE Files (
  ID int NOT NULL AUTO_INCREMENT,
  MeetingID int NOT NULL DEFAULT 0,
  UserName varchar(255),
  FileName varchar(255),
  FileLength varchar(255),
  UploadTime datetime,
  FileType varchar(255),
  EveryOne int NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);
CREATE TABLE FunctionList (
  FunctionID int NOT NULL DEFAULT 0,
  Name varchar(100) NOT NULL,
  Type int NOT NULL DEFAULT 0,
  PRIMARY KEY (Name)
);
CREATE TABLE Groups (
  GroupID int NOT NULL AUTO_INCREMENT,
  GroupName varchar(255),
  Notes varchar(255),
  ContractUser varchar(255),
  PRIMARY KEY (GroupID)
);
CREATE TABLE IP (
  meetingid varchar(100) NOT NULL,
  IP varchar(255),
  ID int NOT NULL AUTO_INCREMENT,
  PRIMARY KEY (ID),
  KEY (meetingid)
);
CREATE TABLE MailServer (
  ID int NOT NULL,
  SmtpServer varchar(255),
  UserName varchar(255),
  MailAddress varchar(255),
  Password varchar(255),
  PRIMARY KEY (ID)
);
CREATE TABLE MeetingRoom (
  MeetingID int NOT NULL,
  MeetingName varchar(255),
  ChairManPwd varchar(255),
  MeetingPwd varchar(255),
  ChairMan varchar(255),
  Members varchar(255),
  EveryOne int,
  BeginTime datetime,
  EndTime datetime,
  Title varchar(255),
  Brief int,
  FunctionList varchar(255),
  Flag int,
  Bandwidth int,
  MeetingMode int NOT NULL DEFAULT 0,
  VideoCount int NOT NULL DEFAULT 0,
  Audiocfg int NOT NULL DEFAULT 0,
  Videocfg int NOT NULL DEFAULT 0,
  OnlineCount int NOT NULL DEFAULT 0,
  ContractUser varchar(255),
  ChangeFlag int NOT NULL DEFAULT 0,
  Department varchar(255),
  MeetingType varchar(255),
  `Condition` varchar(255),
  Control int,
  Scene int,
  RoomPwd varchar(255),
  AdminPwd varchar(255),
  VisitorMeetingPwd varchar(255),
  VisitorPwd varchar(255),
  PRIMARY KEY (MeetingID)
);
CREATE TABLE MeetingRoom1 (
  MeetingID varchar(100) NOT NULL,
  MeetingName varchar(255),
  ChairManPwd varchar(255),
  MeetingPwd varchar(255),
  ChairMan varchar(255),
  Members varchar(255),
  EveryOne int NOT NULL DEFAULT 0,
  BeginTime datetime,
  EndTime datetime,
  Title varchar(255),
  Brief int,
  FunctionList varchar(255),
  Flag int,
  Bandwidth int,
  MeetingMode int NOT NULL DEFAULT 0,
  VideoCount int NOT NULL DEFAULT 0,
  Audiocfg int NOT NULL DEFAULT 0,
  Videocfg int NOT NULL DEFAULT 0,
  OnlineCount int NOT NULL DEFAULT 0,
  ContractUser varchar(255),
  ChangeFlag int NOT NULL DEFAULT 0,
  Department varchar(255),
  MeetingType varchar(255),
  `Condition` varchar(255),
  Control int,
  Scene int,
  RoomPwd varchar(255),
  AdminPwd varchar(255),
  VisitorMeetingPwd varchar(255),
  VisitorPwd varchar(255),
  PRIMARY KEY (MeetingID)
);
CREATE TABLE MeetingTemp (
  TempID int NOT NULL AUTO_INCREMENT,
  MeetingName varchar(255),
  ChairManPwd varchar(255),
  MeetingPwd varchar(255),
  ChairMan varchar(255),
  Members varchar(255),
  EveryOne int,
  BeginTime datetime,
  EndTime datetime,
  Brief int,
  FunctionList varchar(255),
  Bandwidth int,
  VideoCount int NOT NULL DEFAULT 0,
  Audiocfg int NOT NULL DEFAULT 0,
  Videocfg int NOT NULL DEFAULT 0,
  ContractUser varchar(255),
  Department varchar(255),
  MeetingType varchar(255),
  Control int,
  Scene int,
  RoomPwd varchar(255),
  AdminPwd varchar(255),
  VisitorMeetingPwd varchar(255),
  VisitorPwd varchar(255),
  AddTime datetime,
  PRIMARY KEY (TempID)
);
CREATE TABLE MeetingTemplate (
  TemplateID int NOT NULL AUTO_INCREMENT,
  MeetingName varchar(255),
  ChairMan varchar(255),
  Members varchar(255),
  EveryOne int,
  BeginTime datetime,
  EndTime datetime,
  Brief int,
  FunctionList varchar(255),
  Flag int,
  Bandwidth int,
  MeetingMode int NOT NULL DEFAULT 0,
  VideoCount int NOT NULL DEFAULT 0,
  Audiocfg int NOT NULL DEFAULT 0,
  Videocfg int NOT NULL DEFAULT 0,
  ContractUser varchar(255),
  MeetingType varchar(255),
  `Condition` varchar(255),
  Control int,
  Scene int,
  TemplateType int,
  PRIMARY KEY (TemplateID)
);
CREATE TABLE Meetinglog (
  ID int NOT NULL AUTO_INCREMENT,
  MeetingID varchar(255),
  Username varchar(255),
  BeTime datetime,
  Flag int,
  PRIMARY KEY (ID)
);
CREATE TABLE Nodesetting (
  nodename varchar(255),
  Nodelevel varchar(255),
  Mainserverip varchar(255),
  Mainserveriisport varchar(255),
  ID int NOT NULL,
  PRIMARY KEY (ID)
);
CREATE TABLE PeriodicMeeting (
  ID int NOT NULL AUTO_INCREMENT,
  MeetingID int NOT NULL DEFAULT 0,
  NextStartTime datetime,
  StopTime datetime,
  Type int NOT NULL DEFAULT 0,
  Value int NOT NULL DEFAULT 0,
  Flag int NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);
CREATE TABLE Program (
  ID int NOT NULL AUTO_INCREMENT,
  MeetingID int,
  UserName varchar(255),
  StartTime datetime,
  FileLength varchar(255),
  EndTime datetime,
  Description varchar(255),
  FileName varchar(255),
  Type varchar(255),
  PRIMARY KEY (ID)
);
CREATE TABLE ResultTbl (
  itemID int NOT NULL AUTO_INCREMENT,
  voteID int NOT NULL DEFAULT 0,
  ItemName varchar(255),
  itemcount int NOT NULL DEFAULT 0,
  Color varchar(255),
  PRIMARY KEY (itemID)
);
CREATE TABLE Route (
  ID int NOT NULL AUTO_INCREMENT,
  Ip varchar(255),
  AddTime datetime,
  Flag int NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);
CREATE TABLE ServicesManageLog (
  ID int NOT NULL AUTO_INCREMENT,
  OperationType int NOT NULL DEFAULT 0,
  ReasonType int NOT NULL DEFAULT 0,
  DoTime datetime,
  Note varchar(255),
  SuccessFlag int NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);
CREATE TABLE ShortMessage (
  MsgID int NOT NULL AUTO_INCREMENT,
  roomID int,
  FromUser varchar(255),
  ToUser varchar(255),
  Message varchar(255),
  SendTime datetime,
  Flag int NOT NULL DEFAULT 0,
  PRIMARY KEY (MsgID)
);
CREATE TABLE SupervServices (
  ID int NOT NULL,
  StateFlag int NOT NULL DEFAULT 0,
  DoFlag int NOT NULL DEFAULT 0,
  ReasonType int NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);
CREATE TABLE SupervSettings (
  KeyName varchar(100) NOT NULL,
  Value varchar(255),
  PRIMARY KEY (KeyName)
);
CREATE TABLE SysTbl (
  ID int NOT NULL,
  `explain` varchar(255),
  Content int NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);
CREATE TABLE TSysSetting (
  ID int NOT NULL,
  Vodip varchar(255),
  VodPath varchar(255),
  PRIMARY KEY (ID)
);
CREATE TABLE UserGroup (
  ID int NOT NULL AUTO_INCREMENT,
  GroupID int NOT NULL DEFAULT 0,
  ContractID int NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);
CREATE TABLE Users (
  ID int NOT NULL AUTO_INCREMENT,
  UserName varchar(255),
  TrueName varchar(255),
  UserPwd varchar(255),
  DepartID int,
  UserMail varchar(255),
  Address varchar(255),
  UserTel varchar(255),
  Mobile varchar(255),
  UserType int NOT NULL DEFAULT 0,
  DepthID varchar(255),
  Rank varchar(500),
  AddMeetingPermissions int NOT NULL DEFAULT 0,
  UseOrganizationAddressBook int NOT NULL DEFAULT 0,
  AmountOfMeetingrooms int NOT NULL DEFAULT 0,
  AmountOfAttendee int NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);
CREATE TABLE VoteItemtbl (
  ID int NOT NULL AUTO_INCREMENT,
  itemID int NOT NULL DEFAULT 0,
  Datecreate datetime,
  Operator varchar(255),
  PRIMARY KEY (ID)
);
-- each vote cast (a VoteItemtbl row) counts for its item; the code only reads ResultTbl.itemcount
CREATE TRIGGER VoteItemtbl_count AFTER INSERT ON VoteItemtbl FOR EACH ROW
  UPDATE ResultTbl SET itemcount = itemcount + 1 WHERE itemID = NEW.itemID;
CREATE TABLE Votetbl (
  voteID int NOT NULL AUTO_INCREMENT,
  Votename varchar(255),
  Multi int NOT NULL DEFAULT 0,
  Active int NOT NULL DEFAULT 0,
  MeetingID varchar(255),
  DateCreate datetime,
  DateStart datetime,
  DateEnd int NOT NULL DEFAULT 0,
  Operator varchar(255),
  Sign int NOT NULL DEFAULT 0,
  Pub tinyint unsigned NOT NULL DEFAULT 0,
  PRIMARY KEY (voteID)
);
-- Each vote gets its abstain item (ItemName '弃权'), which VotetblBLL.GetItemID and VoteClient's abstain button count on.
CREATE TRIGGER Votetbl_abstain AFTER INSERT ON Votetbl FOR EACH ROW
  INSERT INTO ResultTbl (voteID, ItemName, itemcount) VALUES (NEW.voteID, '弃权', 0);
CREATE TABLE FileUser (
  ID int NOT NULL AUTO_INCREMENT,
  MeetingID int NOT NULL DEFAULT 0,
  FileID int NOT NULL DEFAULT 0,
  UserID varchar(255),
  PRIMARY KEY (ID)
);
-- Rows the code reads by fixed key
SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_AUTO_VALUE_ON_ZERO');
INSERT INTO Depart (ID, Name, Detail, ParentID, DepthID) VALUES (0, 'QuariVia', '', -1, '000');
-- admin/admin: UserPwd is the first 32 characters of the MD5 hex as FormsAuthentication gives it
INSERT INTO Users (UserName, TrueName, UserPwd, DepartID, UserMail, Address, UserTel, Mobile, UserType, DepthID, `Rank`,
  AddMeetingPermissions, UseOrganizationAddressBook, AmountOfMeetingrooms, AmountOfAttendee)
  VALUES ('admin', 'Administrator', '21232F297A57A5A743894A0E4A801FC3', 0, 'admin@localhost', '', '', '', 0, '000', '', 1, 1, 0, 0);
INSERT INTO SupervSettings (KeyName, Value) VALUES
  ('SiteName', 'QuariVia'), ('SiteDescription', 'Video meetings'), ('Logo', '~/Logos/logo.gif'), ('MaxFileSize', '20'),
  ('DefaultLanguage', 'en-us'), ('StartUseTestRoom', '0'), ('TestroomAttendeeCount', '5'), ('TestroomeContinueTime', '30'),
  ('DefaultUrl', 'http://127.0.0.1:8080/'), ('ThroughPort', '80'), ('WebInstallVersion', '1.0.0.0'), ('ClientVersion', '1.0.0.0'),
  ('ServerVersion', '1.0.0.0'), ('TwoCard', '0'), ('ServerAIP', '127.0.0.1'), ('ServerBIP', '127.0.0.1'),
  ('ServerAPort', '8080'), ('ServerBPort', '8080'), ('MaxVideoCount', '9'), ('AudioTCP', '1'), ('VideoTCP', '1'), ('ResourceDetect', '0');
INSERT INTO MailServer (ID, SmtpServer, UserName, MailAddress, Password) VALUES (830318, '127.0.0.1', '', 'quarivia@localhost', 'wzNBlnO0L2A');
INSERT INTO SupervServices (ID, StateFlag, DoFlag, ReasonType) VALUES (800305, 1, -1, 0);
INSERT INTO Nodesetting (ID, nodename, Nodelevel, Mainserverip, Mainserveriisport) VALUES (20070726, 'QuariVia', '1', '127.0.0.1', '8080');
INSERT INTO TSysSetting (ID, Vodip, VodPath) VALUES (830318, '', '');
-- licence module flags and size: shipped unlicensed
INSERT INTO FunctionList (FunctionID, Name, Type) VALUES
  (1, 'USERS', 0), (2, 'H.323', 0), (3, 'IM', 0), (4, 'JILIAN', 0), (5, 'LUZHISHANGCHUAN', 0), (6, 'SHUANGPING', 0), (7, 'DUOLUSHIPIN', 0), (8, 'HUIYIQIAO', 0);
-- built-in meeting (TemplateType 0) and training (TemplateType 1) templates
INSERT INTO MeetingTemplate (MeetingName, ChairMan, Members, EveryOne, BeginTime, EndTime, Brief, FunctionList, Flag, Bandwidth,
  MeetingMode, VideoCount, Audiocfg, Videocfg, ContractUser, MeetingType, `Condition`, Control, Scene, TemplateType) VALUES
  ('Meeting', '', 'noreg', 0, '2000-01-01 09:00:00', '2000-01-01 11:00:00', 10, '0', 0, 256, 0, 4, 1, 2, '', '0', '', 1, 1, 0),
  ('Training', '', 'noreg', 0, '2000-01-01 09:00:00', '2000-01-01 11:00:00', 10, '0', 0, 256, 0, 1, 1, 2, '', '0', '', 1, 2, 1);
