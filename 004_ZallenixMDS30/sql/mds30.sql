-- Schema of the MDS 3.0 resident-assessment viewer (Zallenix.MDS30) for the file kind of database
-- (decision 4). The host runs it on a new database file. Residents and assessments are data; the
-- grid column definitions, the value texts and the discharge-day setting ship here.

CREATE TABLE alpinesetup (
    id TEXT,
    appid TEXT,
    settingtype TEXT,
    setting TEXT,
    value TEXT
);

CREATE TABLE RESIDENT_MDS30 (
    RESIDENT_INTERNAL_ID INTEGER PRIMARY KEY,
    CURRENT_FAC_INTERNAL_ID INTEGER,
    LAST_NAME TEXT,
    FIRST_NAME TEXT,
    GENDER TEXT,
    DISCHARGE_CODE TEXT,
    SUBMISSION_DATE DATETIME NOT NULL
);

CREATE TABLE MDS_ASMT_FED_SECT_ALL (
    MDS_ASMT_ID INTEGER PRIMARY KEY,
    RESIDENT_INTERNAL_ID INTEGER,
    FAC_PRVDR_INTRNL_ID INTEGER,
    ASSESSMENT_TYPE TEXT,
    TRGT_DT DATETIME NOT NULL,
    A0100B_CMS_CRTFCTN_NUM TEXT
);

-- Items of sections A-H and GG.
CREATE TABLE MDS_ASMT_FED_SECT_A_H (
    MDS_ASMT_ID INTEGER PRIMARY KEY,
    FAC_PRVDR_INTRNL_ID INTEGER,
    A0310A TEXT,
    A0310F TEXT,
    B0100 TEXT,
    C0500 TEXT,
    D0300 TEXT,
    E0100A TEXT,
    F0300 TEXT,
    G0110A1 TEXT,
    GG0130A1 TEXT,
    H0300 TEXT
);

-- Items of sections I-O.
CREATE TABLE MDS_ASMT_FED_SECT_I_O (
    MDS_ASMT_ID INTEGER PRIMARY KEY,
    FAC_PRVDR_INTRNL_ID INTEGER,
    I0200 TEXT,
    J0100A TEXT,
    K0200A TEXT,
    L0200A TEXT,
    M0210 TEXT,
    N0410A TEXT,
    O0100A1 TEXT
);

-- Items of sections P, Q, V, X and Z.
CREATE TABLE MDS_ASMT_FED_SECT_P_Z (
    MDS_ASMT_ID INTEGER PRIMARY KEY,
    FAC_PRVDR_INTRNL_ID INTEGER,
    P0100A TEXT,
    Q0400A TEXT,
    V0100A TEXT,
    X0100 TEXT,
    Z0100A TEXT
);

-- Grid column definitions: one row per assessment column, shown in SORT_ORDER on its section's
-- tab when SHOW_COLUMN is '1'. COLUMN_KEY names the column's value texts.
CREATE TABLE MDS30_GRID_SUBSET (
    DATA_COLUMN TEXT PRIMARY KEY,
    DISPLAY_NAME TEXT,
    SECTION TEXT,
    SHOW_COLUMN TEXT,
    COLUMN_KEY TEXT,
    COLUMN_FIXED TEXT,
    COL_DESC TEXT,
    SORT_ORDER INTEGER
);

-- Texts of coded values: LOOKUP_KEY is a code, or TEXT/DATE for any value.
CREATE TABLE MDS30_GRID_COLUMN_VALUE_TEXT (
    MASTER_COLUMN TEXT,
    LOOKUP_KEY TEXT,
    VALUE_TEXT TEXT
);

INSERT INTO alpinesetup (id, appid, settingtype, setting, value) VALUES ('ALL', 'FACDEM', 'ALL', 'ASSESSMENTDISCHARGEDAYS', '30');

INSERT INTO MDS30_GRID_SUBSET VALUES ('MDS_ASMT_ID', 'Assessment ID', '', '0', 'MDS_ASMT_ID', '0', 'Assessment ID', 1);
INSERT INTO MDS30_GRID_SUBSET VALUES ('TRGT_DT', 'Target Date', '', '0', 'TRGT_DT', '1', 'Target date', 2);
INSERT INTO MDS30_GRID_SUBSET VALUES ('A0310A', 'A0310A OBRA Reason', 'A', '1', 'A0310A', '0', 'Federal OBRA reason for assessment', 3);
INSERT INTO MDS30_GRID_SUBSET VALUES ('A0310F', 'A0310F Entry/Discharge', 'A', '1', 'A0310F', '0', 'Entry/discharge reporting', 4);
INSERT INTO MDS30_GRID_SUBSET VALUES ('B0100', 'B0100 Comatose', 'B', '1', 'B0100', '0', 'Comatose', 5);
INSERT INTO MDS30_GRID_SUBSET VALUES ('C0500', 'C0500 BIMS Score', 'C', '1', 'C0500', '0', 'BIMS summary score', 6);
INSERT INTO MDS30_GRID_SUBSET VALUES ('D0300', 'D0300 PHQ Score', 'D', '1', 'D0300', '0', 'Total severity score (resident interview)', 7);
INSERT INTO MDS30_GRID_SUBSET VALUES ('E0100A', 'E0100A Hallucinations', 'E', '1', 'E0100A', '0', 'Psychosis: hallucinations', 8);
INSERT INTO MDS30_GRID_SUBSET VALUES ('F0300', 'F0300 Preference Interview', 'F', '1', 'F0300', '0', 'Should the preference interview be conducted', 9);
INSERT INTO MDS30_GRID_SUBSET VALUES ('G0110A1', 'G0110A1 Bed Mobility', 'G', '1', 'G0110A1', '0', 'Bed mobility: self-performance', 10);
INSERT INTO MDS30_GRID_SUBSET VALUES ('GG0130A1', 'GG0130A1 Eating', 'GG', '1', 'GG0130A1', '0', 'Eating: admission performance', 11);
INSERT INTO MDS30_GRID_SUBSET VALUES ('H0300', 'H0300 Urinary Continence', 'H', '1', 'H0300', '0', 'Urinary continence', 12);
INSERT INTO MDS30_GRID_SUBSET VALUES ('I0200', 'I0200 Anemia', 'I', '1', 'I0200', '0', 'Active diagnosis: anemia', 13);
INSERT INTO MDS30_GRID_SUBSET VALUES ('J0100A', 'J0100A Scheduled Pain Med', 'J', '1', 'J0100A', '0', 'Received scheduled pain medication', 14);
INSERT INTO MDS30_GRID_SUBSET VALUES ('K0200A', 'K0200A Height', 'K', '1', 'K0200A', '0', 'Height (in inches)', 15);
INSERT INTO MDS30_GRID_SUBSET VALUES ('L0200A', 'L0200A Broken Teeth', 'L', '1', 'L0200A', '0', 'Broken or loosely fitting denture', 16);
INSERT INTO MDS30_GRID_SUBSET VALUES ('M0210', 'M0210 Pressure Ulcers', 'M', '1', 'M0210', '0', 'Unhealed pressure ulcers', 17);
INSERT INTO MDS30_GRID_SUBSET VALUES ('N0410A', 'N0410A Antipsychotic Days', 'N', '1', 'N0410A', '0', 'Days antipsychotic received', 18);
INSERT INTO MDS30_GRID_SUBSET VALUES ('O0100A1', 'O0100A1 Chemotherapy', 'O', '1', 'O0100A1', '0', 'Chemotherapy while not a resident', 19);
INSERT INTO MDS30_GRID_SUBSET VALUES ('P0100A', 'P0100A Bed Rail', 'P', '1', 'P0100A', '0', 'Restraint used in bed: bed rail', 20);
INSERT INTO MDS30_GRID_SUBSET VALUES ('Q0400A', 'Q0400A Discharge Planning', 'Q', '1', 'Q0400A', '0', 'Active discharge planning', 21);
INSERT INTO MDS30_GRID_SUBSET VALUES ('V0100A', 'V0100A Prior OBRA Reason', 'V', '1', 'V0100A', '0', 'Prior assessment federal OBRA reason', 22);
INSERT INTO MDS30_GRID_SUBSET VALUES ('X0100', 'X0100 Record Type', 'X', '1', 'X0100', '0', 'Type of record', 23);
INSERT INTO MDS30_GRID_SUBSET VALUES ('Z0100A', 'Z0100A HIPPS Code', 'Z', '1', 'Z0100A', '0', 'Medicare Part A HIPPS code', 24);

INSERT INTO MDS30_GRID_COLUMN_VALUE_TEXT VALUES ('B0100', '0', 'No');
INSERT INTO MDS30_GRID_COLUMN_VALUE_TEXT VALUES ('B0100', '1', 'Yes');
INSERT INTO MDS30_GRID_COLUMN_VALUE_TEXT VALUES ('X0100', '1', 'Add new record');
INSERT INTO MDS30_GRID_COLUMN_VALUE_TEXT VALUES ('X0100', '2', 'Modify existing record');
INSERT INTO MDS30_GRID_COLUMN_VALUE_TEXT VALUES ('X0100', '3', 'Inactivate existing record');
