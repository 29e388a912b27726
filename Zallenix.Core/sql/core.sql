-- Tables of Zallenix.Core: row locks, lookup values, the database's version and
-- the staff names that Semaphore reports. SQLite through the database stand-in; one statement
-- per ';'. LockTime is text: on Oracle Semaphore writes it through to_char (MM/DD/YYYY HH:MI AM).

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

CREATE TABLE LOOKUPVALUES (
    TableName TEXT NOT NULL,
    ColumnName TEXT NOT NULL,
    Value TEXT,
    AllowedTypes TEXT,
    ValDesc TEXT
);

CREATE TABLE APPLICATION (
    CURRENT_VERSION TEXT,
    ALOWD_IMPRT_VRSN TEXT
);

CREATE TABLE DBINFO (
    VERSION TEXT,
    ALOWD_IMPRT_VRSN TEXT,
    NGS_STF_ID TEXT,
    NGS_IS_LDR_IND TEXT
);

CREATE TABLE PERSONNEL (
    STAFFID TEXT PRIMARY KEY,
    STAFFNM TEXT,
    EMPLOYEEID TEXT,
    LOGINID TEXT,
    ASE_USER_LOGIN_TXT TEXT
);
