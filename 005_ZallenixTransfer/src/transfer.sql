-- Tables of the application's own database that the transfer jobs read besides the tables of the
-- transfer metadata (metadata.sql; MetaDataStructure.UpgradeSchema creates those, LOOKUPVALUES
-- among them): site settings and the row locks of Semaphore. One statement per ';'.
CREATE TABLE ALPINESETUP (
    ID TEXT,
    APPID TEXT,
    SETTINGTYPE TEXT,
    SETTING TEXT,
    VALUE TEXT
);
CREATE TABLE SEMAPHORE (
    LockID INTEGER PRIMARY KEY,
    LockTime DATETIME,
    FacID TEXT,
    EventID TEXT,
    TagID TEXT,
    StaffID TEXT,
    OtherID TEXT,
    IntakeID TEXT,
    AppID TEXT,
    Exclusiv INTEGER NOT NULL DEFAULT 0
);
