-- Tables of the application's own database that the transfer jobs read besides the tables of the
-- transfer metadata (metadata.sql; MetaDataStructure.UpgradeSchema creates those, LOOKUPVALUES
-- among them): site settings and the row locks of Semaphore (LockTime is text, as on Oracle
-- Semaphore writes it through to_char). One statement per ';'.
CREATE TABLE ALPINESETUP (
    ID TEXT,
    APPID TEXT,
    SETTINGTYPE TEXT,
    SETTING TEXT,
    VALUE TEXT
);
CREATE TABLE SEMAPHORE (
    LockID INTEGER PRIMARY KEY,
    LockTime TEXT,
    FacID TEXT,
    EventID TEXT,
    TagID TEXT,
    StaffID TEXT,
    OtherID TEXT,
    IntakeID TEXT,
    AppID TEXT,
    Exclusiv INTEGER NOT NULL DEFAULT 0
);
