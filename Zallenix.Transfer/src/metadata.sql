-- The transfer metadata (metadata.mdb of the data path): which tables and columns the transfer
-- jobs move, their keys, types and merge rules. The program makes the metadata file from this
-- script (a file database of that name); APPLICATION.CURRENT_VERSION must equal the application's
-- version. Flags are 0/1; text is '' rather than NULL, as MetaDataStructure reads every column.
create table TableList (TableName varchar(64), Static integer, ASEOnly integer, IncludesDataTable integer, TableDesc varchar(128), OracleTableName varchar(64), TransferRules varchar(64));
create table ColumnList (TableName varchar(64), ColumnName varchar(64), ColType varchar(32), ColDesc varchar(128), PrimaryKey integer, NULLReplacement varchar(32), IndexName varchar(64), IndexPos integer, Static integer, ASEOnly integer, YokeID varchar(32), TransferRules varchar(128));
create table APPLICATION (CURRENT_VERSION varchar(20));
insert into APPLICATION (CURRENT_VERSION) values ('10.2.0');

insert into TableList values ('APPLICATION', 0, 0, 0, 'Application version', '', '');
insert into ColumnList values ('APPLICATION', 'CURRENT_VERSION', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('APPLICATION', 'ALOWD_IMPRT_VRSN', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('DBINFO', 0, 0, 0, 'Database information', '', '');
insert into ColumnList values ('DBINFO', 'VERSION', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DBINFO', 'NGS_STF_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DBINFO', 'NGS_IS_LDR_IND', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DBINFO', 'ALOWD_IMPRT_VRSN', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('REGS', 1, 0, 0, 'Regulation sets', '', '');
insert into ColumnList values ('REGS', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('REGS', 'REG_ID', 'VARCHAR(4)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('REGS', 'REGCLASS', 'VARCHAR(2)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('REGS', 'REG_TITLE', 'VARCHAR(100)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('REGS', 'REG_VERS', 'VARCHAR(20)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('SURVEY', 0, 0, 0, 'Survey', '', '');
insert into ColumnList values ('SURVEY', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVEY', 'FACID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', 'LOCKED');
insert into ColumnList values ('SURVEY', 'NAME', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVEY', 'SURV_DATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVEY', 'EXIT_DATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVEY', 'SURVCATEG', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVEY', 'SURVEXT', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVEY', 'EVENTSEQ', 'VARCHAR(2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVEY', 'ONSITE_SRVY_NAME', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVEY', 'COVID_TSTNG_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVEY', 'SGN_OFF_DT', 'DATE', '', 0, '', '', 0, 0, 0, '', 'DESTINATIONIFNOTEMPTY');
insert into ColumnList values ('SURVEY', 'LOCK_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', 'DESTINATIONALWAYS');
insert into ColumnList values ('SURVEY', 'HASPHOTOS', 'NUMBER(1)', '', 0, '0', '', 0, 0, 0, '', 'HIDDEN');
insert into ColumnList values ('SURVEY', 'RECYCLE', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', 'HIDDEN');

insert into TableList values ('SURVEY_LAST_EDIT', 0, 0, 0, 'Survey last edit', '', '');
insert into ColumnList values ('SURVEY_LAST_EDIT', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVEY_LAST_EDIT', 'UPDT_STF_NAME', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVEY_LAST_EDIT', 'UPDT_TS', 'DATE', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('FACILITY', 0, 0, 0, 'Facility', '', '');
insert into ColumnList values ('FACILITY', 'FACID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'NAME', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', 'SOURCEALWAYS');
insert into ColumnList values ('FACILITY', 'FACTYPE', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'FAC_ST', 'CHAR(2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'MCARE_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'CATEGORY', 'VARCHAR(2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'FACILITY_INTERNAL_ID', 'NUMBER(10)', '', 0, '0', '', 0, 0, 0, '', 'DESTINATIONIFNOTEMPTY');
insert into ColumnList values ('FACILITY', 'ADDRESS', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', 'SOURCEIFNOTEMPTY');
insert into ColumnList values ('FACILITY', 'RECYCLE', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', 'HIDDEN');

insert into TableList values ('CLIA_FAC', 0, 0, 0, 'CLIA facility', '', '');
insert into ColumnList values ('CLIA_FAC', 'FAC_INTRNL_ID', 'NUMBER(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CLIA_FAC', 'LAB_DIRECTOR', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('BUILDINGS', 0, 0, 0, 'Building', '', '');
insert into ColumnList values ('BUILDINGS', 'FACID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('BUILDINGS', 'BUILDID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('BUILDINGS', 'NAME', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('SURVCITE', 0, 0, 0, 'Survey citation', '', '');
insert into ColumnList values ('SURVCITE', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVCITE', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVCITE', 'TAG', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVCITE', 'BUILDID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVCITE', 'SCOPE', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVCITE', 'SEVERITY', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVCITE', 'SCOPESEVERITY', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', 'VIRTUAL');
insert into ColumnList values ('SURVCITE', 'CITETYPES', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVCITE', 'POC', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVCITE', 'LABSPECIALTY', 'VARCHAR(100)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('ASP_NPI_DATA', 0, 0, 0, 'NPI data', '', '');
insert into ColumnList values ('ASP_NPI_DATA', 'MCARE_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ASP_NPI_DATA', 'NPI_PRVDR_NUM', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ASP_NPI_DATA', 'NAME', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('ASP_CTN_ASCTD_DTL', 0, 0, 0, 'Certification associated detail', '', '');
insert into ColumnList values ('ASP_CTN_ASCTD_DTL', 'TRACKID', 'VARCHAR(4)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ASP_CTN_ASCTD_DTL', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ASP_CTN_ASCTD_DTL', 'TAG', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ASP_CTN_ASCTD_DTL', 'ASCTD_TYPE_CD', 'VARCHAR(4)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('SURVTEAM', 0, 0, 0, 'Survey team', '', '');
insert into ColumnList values ('SURVTEAM', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'STAFFNM', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'LLEADER', 'NUMBER(1)', '', 0, '0', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'SRVYR_NOTE_TXT', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('PERSONNEL', 0, 0, 0, 'Personnel', '', '');
insert into ColumnList values ('PERSONNEL', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'STAFFNM', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'ASE_USER_LOGIN_TXT', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('SURVTEAM670', 0, 0, 0, 'Survey team hours', '', '');
insert into ColumnList values ('SURVTEAM670', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM670', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM670', 'TITLECODE', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM670', 'DARRIVE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM670', 'DDEPART', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM670', 'LLEADER', 'NUMBER(1)', '', 0, '0', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM670', 'ONTEAM', 'NUMBER(1)', '', 0, '0', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM670', 'NPREHOURS', 'NUMBER(6,2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM670', 'NONSITE12', 'NUMBER(6,2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM670', 'NONSITE8', 'NUMBER(6,2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM670', 'NONSITE6', 'NUMBER(6,2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM670', 'NTRAVELHR', 'NUMBER(6,2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM670', 'NOFFSITE', 'NUMBER(6,2)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('SURVOFCHOUR', 0, 0, 0, 'Surveyor office hours', '', '');
insert into ColumnList values ('SURVOFCHOUR', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVOFCHOUR', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVOFCHOUR', 'WORKDATE', 'DATE', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVOFCHOUR', 'HOURS', 'NUMBER(6,2)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('SURVDL', 0, 0, 0, 'Survey pre-decision text', '', '');
insert into ColumnList values ('SURVDL', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVDL', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVDL', 'TAG', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVDL', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVDL', 'TEXTM', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('SURVREGS', 0, 0, 0, 'Survey regulation sets', '', '');
insert into ColumnList values ('SURVREGS', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVREGS', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('ATTACHMENTS', 0, 0, 0, 'Attachment', '', '');
insert into ColumnList values ('ATTACHMENTS', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ATTACHMENTS', 'FILENAME', 'VARCHAR(255)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ATTACHMENTS', 'ATTACHMENTID', 'NUMBER(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ATTACHMENTS', 'FACILITY_INTERNAL_ID', 'NUMBER(10)', '', 0, '0', '', 0, 0, 0, '', '');
insert into ColumnList values ('ATTACHMENTS', 'LAST_UPDT', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ATTACHMENTS', 'ATTACHMENT', 'BLOB', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('LETTHIST', 0, 0, 0, 'Letter history', '', '');
insert into ColumnList values ('LETTHIST', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'LETTERID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'LETTERORIGIN', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'SENTDATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('SURV1557', 0, 0, 0, 'CLIA survey', '', '');
insert into ColumnList values ('SURV1557', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURV1557', 'FAC_INTRNL_ID', 'NUMBER(10)', '', 0, '0', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURV1557', 'SRV1557_VLDTD_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURV1557', 'SPCLTY_VLDTD_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('SURV197', 0, 0, 0, 'Fire safety survey', '', '');
insert into ColumnList values ('SURV197', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURV197', 'BLDG_CNT', 'NUMBER(4)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('TAG_INJUNCTION', 0, 0, 0, 'Tag injunction', '', '');
insert into ColumnList values ('TAG_INJUNCTION', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('TAG_INJUNCTION', 'TAG', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('TAG_INJUNCTION', 'VALUE', 'VARCHAR(100)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('TAG_INJUNCTION', 'BEG', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('TAG_INJUNCTION', 'LAST_UPDT', 'DATE', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('CINTAKE', 0, 0, 0, 'Intake', '', '');
insert into ColumnList values ('CINTAKE', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CINTAKE', 'INVESTID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CINTAKE', 'FACID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CINTAKE', 'FACTYPE', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CINTAKE', 'STATUS', 'VARCHAR(2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CINTAKE', 'INVNOTES', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('COMP_ALG', 0, 0, 0, 'Allegation', '', '');
insert into ColumnList values ('COMP_ALG', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('COMP_ALG', 'ALGID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('COMP_ALG', 'TYPEDESC', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('COMP_ALG', 'FINDDESC', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('COMP_ALG', 'ALGFINDM', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('COMP_ALG_QUAL', 0, 0, 0, 'Allegation qualifier', '', '');
insert into ColumnList values ('COMP_ALG_QUAL', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('COMP_ALG_QUAL', 'ALGID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('COMP_ALG_QUAL', 'QUALID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('COMP_DL', 0, 0, 0, 'Allegation deficiency', '', '');
insert into ColumnList values ('COMP_DL', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('COMP_DL', 'ALGID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('COMP_DL', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('COMP_DL', 'TAG', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('PERPINTAK', 0, 0, 0, 'Alleged perpetrator of intake', '', '');
insert into ColumnList values ('PERPINTAK', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERPINTAK', 'PERPID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('PERPS', 0, 0, 0, 'Alleged perpetrator', '', '');
insert into ColumnList values ('PERPS', 'PERPID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERPS', 'NAME', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('PERPSALIAS', 0, 0, 0, 'Perpetrator alias', '', '');
insert into ColumnList values ('PERPSALIAS', 'PERPID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERPSALIAS', 'ALIAS', 'VARCHAR(60)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('CSCHED', 0, 0, 0, 'Investigation schedule', '', '');
insert into ColumnList values ('CSCHED', 'INVESTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CSCHED', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CSCHED', 'SCHEDDATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('CMPINTAK', 0, 0, 0, 'Complainant of intake', '', '');
insert into ColumnList values ('CMPINTAK', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CMPINTAK', 'CMPNTID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('CLAINANT', 0, 0, 0, 'Complainant', '', '');
insert into ColumnList values ('CLAINANT', 'CMPNTID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CLAINANT', 'NAME', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('RESINTAKE', 0, 0, 0, 'Resident of intake', '', '');
insert into ColumnList values ('RESINTAKE', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('RESINTAKE', 'RESIDENT_INTERNAL_ID', 'NUMBER(10)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('RESIDENTNEW', 0, 0, 0, 'Resident', '', '');
insert into ColumnList values ('RESIDENTNEW', 'RESIDENT_INTERNAL_ID', 'NUMBER(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('RESIDENTNEW', 'NAME', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('AGINTAKE', 0, 0, 0, 'Agency of intake', '', '');
insert into ColumnList values ('AGINTAKE', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('AGINTAKE', 'AGREFID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('AGENCY', 0, 0, 0, 'Agency', '', '');
insert into ColumnList values ('AGENCY', 'REFID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('AGENCY', 'NAME', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('STATEAGENCY', 1, 0, 0, 'State agency', '', '');
insert into ColumnList values ('STATEAGENCY', 'REFID', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('STATEAGENCY', 'NAME', 'VARCHAR(60)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('CONTACTS', 0, 0, 0, 'Intake contact', '', '');
insert into ColumnList values ('CONTACTS', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'CONTID', 'VARCHAR(2)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'TITLE', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'FIRST', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'LAST', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'ADDRESS', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'EXTADDRESS', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'CITY', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'STATE', 'CHAR(2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'ZIP', 'VARCHAR(5)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'EXTZIP', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'PHONE', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'EVEPHONE', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'FAXPHONE', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'EMAIL', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'CONTTYPE', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'CREDIBLE', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTACTS', 'POSSIBLE', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('CROSSLINK', 0, 0, 0, 'Intake cross link', '', '');
insert into ColumnList values ('CROSSLINK', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CROSSLINK', 'LINKID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('DEATHINTAKE', 0, 0, 0, 'Death intake', '', '');
insert into ColumnList values ('DEATHINTAKE', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DEATHINTAKE', 'DEATHDATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('EMTALAINTAKE', 0, 0, 0, 'EMTALA intake', '', '');
insert into ColumnList values ('EMTALAINTAKE', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('EMTALAINTAKE', 'TRANSFERDATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('HCFA2802', 0, 0, 0, 'HCFA-2802', '', '');
insert into ColumnList values ('HCFA2802', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('HCFA2802', 'ACRDTN_CNFRMD_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('HCFA2802', 'CRNTLY_DEEMD_BY_CD', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('HCFA2802CONDITIONS', 0, 0, 0, 'HCFA-2802 condition', '', '');
insert into ColumnList values ('HCFA2802CONDITIONS', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('HCFA2802CONDITIONS', 'CONDID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('INVACTIONS', 0, 0, 0, 'Investigation action', '', '');
insert into ColumnList values ('INVACTIONS', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('INVACTIONS', 'ACTID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('INVACTIONS', 'ACTDATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('PROACTINVEST', 0, 0, 0, 'Proactive investigation', '', '');
insert into ColumnList values ('PROACTINVEST', 'INVESTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PROACTINVEST', 'ACTID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('CINTAKERESP', 0, 0, 0, 'Intake response', '', '');
insert into ColumnList values ('CINTAKERESP', 'INTAKEID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CINTAKERESP', 'RESPID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('ACTIVITYRECIP', 0, 0, 0, 'Activity recipient', '', '');
insert into ColumnList values ('ACTIVITYRECIP', 'ACTID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ACTIVITYRECIP', 'RECIPID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('RESIDENT_MDS30', 0, 0, 0, 'MDS 3.0 resident', '', '');
insert into ColumnList values ('RESIDENT_MDS30', 'RESIDENT_INTERNAL_ID', 'NUMBER(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('RESIDENT_MDS30', 'CURRENT_FAC_INTERNAL_ID', 'NUMBER(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('RESIDENT_MDS30', 'FAC_PRVDR_INTRNL_ID', 'NUMBER(10)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('STAR_SRVY_VRSN', 0, 0, 0, 'STAR version', '', '');
insert into ColumnList values ('STAR_SRVY_VRSN', 'STAR_SRVY_VRSN_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_VRSN', 'VRSN_NAME', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('STAR_SRVY_QSTNS', 0, 0, 0, 'STAR question', '', '');
insert into ColumnList values ('STAR_SRVY_QSTNS', 'STAR_SRVY_VRSN_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_QSTNS', 'KECC_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_QSTNS', 'QSTN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('STAR_SRVY_CHSS', 0, 0, 0, 'STAR choice', '', '');
insert into ColumnList values ('STAR_SRVY_CHSS', 'STAR_SRVY_VRSN_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_CHSS', 'CHS_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_CHSS', 'CHS_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('STAR_SRVY', 0, 0, 0, 'STAR survey', '', '');
insert into ColumnList values ('STAR_SRVY', 'STAR_SRVY_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY', 'STAR_SRVY_VRSN_ID', 'VARCHAR(40)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY', 'EVENTID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY', 'ASWR_FIL_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('STAR_SRVY_INSTNCS', 0, 0, 0, 'STAR instance', '', '');
insert into ColumnList values ('STAR_SRVY_INSTNCS', 'STAR_SRVY_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_INSTNCS', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_INSTNCS', 'INSTNC_GUID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('STAR_SRVY_CSTM_QSTNS', 0, 0, 0, 'STAR custom question', '', '');
insert into ColumnList values ('STAR_SRVY_CSTM_QSTNS', 'STAR_SRVY_CSTM_QSTNS_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_CSTM_QSTNS', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_CSTM_QSTNS', 'STAR_SRVY_ID', 'VARCHAR(40)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_CSTM_QSTNS', 'KECC_ID', 'VARCHAR(40)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_CSTM_QSTNS', 'QSTN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('STAR_SRVY_ASWRS', 0, 0, 0, 'STAR answer', '', '');
insert into ColumnList values ('STAR_SRVY_ASWRS', 'STAR_SRVY_ASWRS_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_ASWRS', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_ASWRS', 'STAR_SRVY_ID', 'VARCHAR(40)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_ASWRS', 'STAR_SRVY_VRSN_ID', 'VARCHAR(40)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_ASWRS', 'KECC_ID', 'VARCHAR(40)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_ASWRS', 'CSTM_QSTN_CD', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_ASWRS', 'ASWR_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('STAR_SRVY_ASWR_DTLS', 0, 0, 0, 'STAR answer detail', '', '');
insert into ColumnList values ('STAR_SRVY_ASWR_DTLS', 'STAR_SRVY_ASWRS_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_ASWR_DTLS', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_ASWR_DTLS', 'DTL_SEQ', 'NUMBER(4)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_ASWR_DTLS', 'DTL_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('STAR_SRVY_ASWR_NAME_VAL', 0, 0, 0, 'STAR answer value', '', '');
insert into ColumnList values ('STAR_SRVY_ASWR_NAME_VAL', 'STAR_SRVY_ASWRS_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_ASWR_NAME_VAL', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_ASWR_NAME_VAL', 'NAME', 'VARCHAR(60)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_ASWR_NAME_VAL', 'VAL', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('STAR_SRVY_NOTES', 0, 0, 0, 'STAR note', '', '');
insert into ColumnList values ('STAR_SRVY_NOTES', 'STAR_SRVY_NOTES_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_NOTES', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_NOTES', 'STAR_SRVY_ID', 'VARCHAR(40)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_NOTES', 'NOTE_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('STAR_SRVY_PAST_CITES', 0, 0, 0, 'STAR past citation', '', '');
insert into ColumnList values ('STAR_SRVY_PAST_CITES', 'STAR_SRVY_PAST_CITES_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_PAST_CITES', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_PAST_CITES', 'STAR_SRVY_ID', 'VARCHAR(40)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_PAST_CITES', 'TAG', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('STAR_SRVY_DFCNCYS', 0, 0, 0, 'STAR deficiency', '', '');
insert into ColumnList values ('STAR_SRVY_DFCNCYS', 'STAR_SRVY_DFCNCYS_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_DFCNCYS', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_DFCNCYS', 'STAR_SRVY_ID', 'VARCHAR(40)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('STAR_SRVY_DFCNCYS', 'TAG', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_SRVY', 0, 0, 0, 'LTCSP survey', '', '');
insert into ColumnList values ('NGS_SRVY', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_SRVY', 'SMPL_STUS_CD', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_SRVY', 'RLTD_SRVY_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_SRVY', 'VRSN_NUM', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_SRVY', 'ENTRNC_CNFRNC_NOTES_CLOB', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_SRVY_TEAM', 0, 0, 0, 'LTCSP survey team', '', '');
insert into ColumnList values ('NGS_SRVY_TEAM', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_SRVY_TEAM', 'STF_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_SRVY_TEAM', 'USE_MACH_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_SRVY_TEAM', 'SRVYR_LDR_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_SRVY_TEAM', 'LAST_UPDT_DT', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_SRVY_TEAM', 'NOTES_CLOB', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_PTNTL_CITE', 0, 0, 0, 'LTCSP potential citation', '', '');
insert into ColumnList values ('NGS_PTNTL_CITE', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_PTNTL_CITE', 'TAG_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_PTNTL_CITE', 'CITE_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_PTNTL_CITE', 'SVRTY_NUM', 'VARCHAR(2)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_ENTRNC_CNFRNC_RSPNS', 0, 0, 0, 'LTCSP entrance conference response', '', '');
insert into ColumnList values ('NGS_ENTRNC_CNFRNC_RSPNS', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_ENTRNC_CNFRNC_RSPNS', 'QSTN_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_ENTRNC_CNFRNC_RSPNS', 'RSPNS_CD', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_STF_CNCRN_DTL', 0, 0, 0, 'LTCSP staff concern', '', '');
insert into ColumnList values ('NGS_STF_CNCRN_DTL', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_STF_CNCRN_DTL', 'CNCRN_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_STF_CNCRN_DTL', 'CNCRN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_CARE_AREA_RMVD', 0, 0, 0, 'LTCSP care area removed', '', '');
insert into ColumnList values ('NGS_CARE_AREA_RMVD', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_CARE_AREA_RMVD', 'CARE_AREA_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_CARE_AREA_RMVD', 'STF_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_RSDNT', 0, 0, 0, 'LTCSP resident', '', '');
insert into ColumnList values ('NGS_RSDNT', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'NGS_RSDNT_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'STF_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'INTK_RSDNT_ID', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'FIRST_NAME', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'LAST_NAME', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'MDL_NAME', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'ROOM_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'ADMSN_DT', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'INITL_POOL_STUS_CD', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'DSCHRG_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'SMPL_INCLD_CD', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'SMPL_SYS_SLCTD_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'SMPL_SLCTD_RSN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'INTRVW_STUS_CD', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'OBSRVTN_CMPLT_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'REC_RVW_CMPLT_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'INTRVW_CMPLT_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'RSDNT_RPRSNTV_INTRVW_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'RSDNT_RPRSNTV_INFO_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'INVSTGT_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'ON_RPT_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'PCCNT', 'NUMBER(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'CLSD_REC_RVW_CD', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'CLSD_REC_SLCTD_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'CLSD_REC_SYS_SLCTD_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'CLSD_REC_SLCTD_RSN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'UNNCRY_MDCTN_SLCTN_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'UNNCRY_MDCTN_SCRE_NUM', 'NUMBER(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'UNNCRY_MDCTN_ANTPSYCHTC_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'UNNCRY_MDCTN_ANTCGLNT_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'UNNCRY_MDCTN_INSLN_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT', 'UNNCRY_MDCTN_CALC_CLOB', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_RSDNT_ASMT', 0, 0, 0, 'LTCSP resident assessment', '', '');
insert into ColumnList values ('NGS_RSDNT_ASMT', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_ASMT', 'NGS_RSDNT_ASMT_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_ASMT', 'ORGNL_ROOM_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_ASMT', 'ORGNL_ADMSN_DT', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_ASMT', 'ORGNL_FIRST_NAME', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_ASMT', 'ORGNL_LAST_NAME', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_RSDNT_INTRVW_RSN', 0, 0, 0, 'LTCSP resident interview reason', '', '');
insert into ColumnList values ('NGS_RSDNT_INTRVW_RSN', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_INTRVW_RSN', 'NGS_RSDNT_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_INTRVW_RSN', 'RSN_INTRVW_CD', 'VARCHAR(4)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_INTRVW_RSN', 'STF_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_RSDNT_RMVD_SRVYR', 0, 0, 0, 'LTCSP resident removed surveyor', '', '');
insert into ColumnList values ('NGS_RSDNT_RMVD_SRVYR', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_RMVD_SRVYR', 'NGS_RSDNT_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_RMVD_SRVYR', 'STF_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_RSDNT_SRVYR_SRT', 0, 0, 0, 'LTCSP resident surveyor sort', '', '');
insert into ColumnList values ('NGS_RSDNT_SRVYR_SRT', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_SRVYR_SRT', 'NGS_RSDNT_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_SRVYR_SRT', 'STF_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_SRVYR_SRT', 'SRT_NUM', 'NUMBER(4)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_RSDNT_DLTD', 0, 0, 0, 'LTCSP resident deleted', '', '');
insert into ColumnList values ('NGS_RSDNT_DLTD', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_DLTD', 'NGS_RSDNT_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_RSDNT_DLTD', 'STF_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_TEAM_MTG_RSPNS', 0, 0, 0, 'LTCSP team meeting response', '', '');
insert into ColumnList values ('NGS_TEAM_MTG_RSPNS', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_TEAM_MTG_RSPNS', 'QSTN_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_TEAM_MTG_RSPNS', 'STF_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_TEAM_MTG_RSPNS', 'RSPNS_CD', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_INTRVW_RSPNS', 0, 0, 0, 'LTCSP interview response', '', '');
insert into ColumnList values ('NGS_INTRVW_RSPNS', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INTRVW_RSPNS', 'STF_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INTRVW_RSPNS', 'NGS_RSDNT_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INTRVW_RSPNS', 'QSTN_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INTRVW_RSPNS', 'NGS_INTRVW_RSPNS_ID', 'VARCHAR(40)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INTRVW_RSPNS', 'INTRVW_TYPE_CD', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INTRVW_RSPNS', 'RSPNS_CD', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_INTRVW_RO_CMPR_RSPNS', 0, 0, 0, 'LTCSP interview comparison response', '', '');
insert into ColumnList values ('NGS_INTRVW_RO_CMPR_RSPNS', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INTRVW_RO_CMPR_RSPNS', 'STF_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INTRVW_RO_CMPR_RSPNS', 'NGS_RSDNT_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INTRVW_RO_CMPR_RSPNS', 'QSTN_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INTRVW_RO_CMPR_RSPNS', 'RSPNS_CD', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_INTRVW_DOC', 0, 0, 0, 'LTCSP interview document', '', '');
insert into ColumnList values ('NGS_INTRVW_DOC', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INTRVW_DOC', 'STF_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INTRVW_DOC', 'NGS_RSDNT_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INTRVW_DOC', 'DOC_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INTRVW_DOC', 'DOC_CLOB', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_WRTN_DOC', 0, 0, 0, 'LTCSP written document', '', '');
insert into ColumnList values ('NGS_WRTN_DOC', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_WRTN_DOC', 'STF_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_WRTN_DOC', 'NGS_RSDNT_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_WRTN_DOC', 'DOC_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_WRTN_DOC', 'WRTN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_WRTN_DOC', 'LAST_UPDT_DT', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_WRTN_DOC', 'WRTN_IMG_BLOB', 'BLOB', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_WRTN_DOC', 'WRTN_STROK_BLOB', 'BLOB', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_CSTM_INTRVW_RSPNS', 0, 0, 0, 'LTCSP custom interview response', '', '');
insert into ColumnList values ('NGS_CSTM_INTRVW_RSPNS', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_CSTM_INTRVW_RSPNS', 'STF_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_CSTM_INTRVW_RSPNS', 'QSTN_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_CSTM_INTRVW_RSPNS', 'RSPNS_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_FACTSK', 0, 0, 0, 'LTCSP facility task', '', '');
insert into ColumnList values ('NGS_FACTSK', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK', 'TSK_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK', 'PRMRY_STF_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK', 'CMPLNT_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK', 'DLTN_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK', 'DLTN_RSN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK', 'TSK_CMPLTN_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK', 'TRGR_RSN_CLOB', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK', 'INTK_ID_LIST_CLOB', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_FACTSK_RSPNS', 0, 0, 0, 'LTCSP facility task response', '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS', 'TSK_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS', 'STF_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS', 'QSTN_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS', 'RSPNS_CD', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_FACTSK_RSPNS_TAG', 0, 0, 0, 'LTCSP facility task tag', '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'NGS_FACTSK_RSPNS_TAG_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'EVNT_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'TSK_ID', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'STF_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'CE_ID', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'GRP_ID', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'RSPNS_CD', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'TAG_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'SVRTY_NUM', 'VARCHAR(2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'INCLD_IN_CITE_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'RVSN_NUM', 'NUMBER(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'CREATE_BY_TXT', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'CREATE_DT', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'LAST_UPDT_BY_TXT', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSPNS_TAG', 'LAST_UPDT_DT', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_FACTSK_RSDNTS', 0, 0, 0, 'LTCSP facility task resident', '', '');
insert into ColumnList values ('NGS_FACTSK_RSDNTS', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSDNTS', 'TSK_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSDNTS', 'NGS_RSDNT_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSDNTS', 'CMPLNT_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_RSDNTS', 'ATTR_3_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_FACTSK_SRVYRS', 0, 0, 0, 'LTCSP facility task surveyor', '', '');
insert into ColumnList values ('NGS_FACTSK_SRVYRS', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_SRVYRS', 'TSK_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_SRVYRS', 'STF_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_SRVYRS', 'DLTN_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_SRVYRS', 'RCVD_FROM_LDR_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_FACTSK_SRVYRS', 'UPDT_BY_LDR_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_INVST', 0, 0, 0, 'LTCSP investigation', '', '');
insert into ColumnList values ('NGS_INVST', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST', 'INVST_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST', 'NGS_RSDNT_ID', 'VARCHAR(40)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST', 'CMPLNT_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST', 'DLTN_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST', 'DLTN_RSN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST', 'INVST_CMPLTN_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST', 'INVST_INITD_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST', 'TRGR_RSN_CLOB', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_INVST_RSPNS', 0, 0, 0, 'LTCSP investigation response', '', '');
insert into ColumnList values ('NGS_INVST_RSPNS', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS', 'INVST_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS', 'STF_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS', 'QSTN_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS', 'NGS_RSDNT_ID', 'VARCHAR(40)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS', 'RSPNS_CD', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_INVST_RSPNS_TAG', 0, 0, 0, 'LTCSP investigation tag', '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'NGS_INVST_RSPNS_TAG_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'EVNT_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'INVST_ID', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'NGS_RSDNT_ID', 'VARCHAR(40)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'STF_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'CE_ID', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'RSPNS_CD', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'TAG_ID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'SVRTY_NUM', 'VARCHAR(2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'INCLD_IN_CITE_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'RVSN_NUM', 'NUMBER(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'CREATE_BY_TXT', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'CREATE_DT', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'LAST_UPDT_BY_TXT', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_RSPNS_TAG', 'LAST_UPDT_DT', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_INVST_SRVYR_RSDNT', 0, 0, 0, 'LTCSP investigation surveyor resident', '', '');
insert into ColumnList values ('NGS_INVST_SRVYR_RSDNT', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_SRVYR_RSDNT', 'INVST_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_SRVYR_RSDNT', 'STF_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_SRVYR_RSDNT', 'NGS_RSDNT_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_INVST_SRVYRS', 0, 0, 0, 'LTCSP investigation surveyor', '', '');
insert into ColumnList values ('NGS_INVST_SRVYRS', 'EVNT_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_SRVYRS', 'INVST_ID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_SRVYRS', 'STF_ID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_SRVYRS', 'DLTN_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_SRVYRS', 'RCVD_FROM_LDR_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_INVST_SRVYRS', 'UPDT_BY_LDR_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_LOG', 0, 0, 0, 'LTCSP log', '', '');
insert into ColumnList values ('NGS_LOG', 'NGS_ID', 'VARCHAR(40)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_LOG', 'LVL', 'NUMBER(2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_LOG', 'MOD', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_LOG', 'SUB_MOD', 'VARCHAR(40)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('NGS_LOG', 'MSG', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');

-- The tables of the other transfer jobs (personnel, regulation sets and national regulations,
-- letters, content library, database patches, LTCSP static definitions).
insert into ColumnList values ('PERSONNEL', 'VW_ASMT_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'VW_QIS_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'VW_CMPLNT_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'ASE_ADMIN_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'ASE_PRMT_ACS_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('TAGS', 1, 0, 0, 'Regulation tags', '', '');
insert into ColumnList values ('TAGS', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('TAGS', 'TAG', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('TAGS', 'TITLE', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('TAGS', 'REG_VERS', 'VARCHAR(20)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('ASP_DFCNCY_TAG_CLIA_SPCLTY', 1, 0, 0, 'Tag CLIA specialties', '', '');
insert into ColumnList values ('ASP_DFCNCY_TAG_CLIA_SPCLTY', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_DFCNCY_TAG_CLIA_SPCLTY', 'TAG', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_DFCNCY_TAG_CLIA_SPCLTY', 'CLIA_SPCLTY_CD', 'VARCHAR(4)', '', 1, '', '', 0, 1, 0, '', '');

insert into TableList values ('REGLTN_CTN_CFRS', 1, 0, 0, 'Tag CFRs', '', '');
insert into ColumnList values ('REGLTN_CTN_CFRS', 'REGLTN_SET_ID', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('REGLTN_CTN_CFRS', 'TAG_ID', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('REGLTN_CTN_CFRS', 'CFR_TXT', 'VARCHAR(100)', '', 1, '', '', 0, 1, 0, '', '');

insert into TableList values ('ALLOWEDREGS', 1, 0, 0, 'Regulation sets allowed per facility type', '', '');
insert into ColumnList values ('ALLOWEDREGS', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ALLOWEDREGS', 'FACTYPE', 'VARCHAR(4)', '', 1, '', '', 0, 1, 0, '', '');

insert into TableList values ('ASP_REGLTN_SET', 1, 0, 0, 'National regulation sets', '', '');
insert into ColumnList values ('ASP_REGLTN_SET', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_SET', 'REG_ID', 'VARCHAR(4)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_SET', 'REGCLASS', 'VARCHAR(2)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_SET', 'REG_TITLE', 'VARCHAR(100)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_SET', 'REG_VERS', 'VARCHAR(20)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('ASP_REGLTN_CTN_LST', 1, 0, 0, 'National regulation tags', '', '');
insert into ColumnList values ('ASP_REGLTN_CTN_LST', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_CTN_LST', 'TAG', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_CTN_LST', 'TITLE', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_CTN_LST', 'REG_VERS', 'VARCHAR(20)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_CTN_LST', 'CNVRSN_STUS_CD', 'VARCHAR(2)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_CTN_LST', 'SUNSET_SW', 'CHAR(1)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_CTN_LST', 'CNVRTD_TO_LST', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_CTN_LST', 'NEW_TAG_SW', 'CHAR(1)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('ASP_REGLTN_CTN_CFRS', 1, 0, 0, 'National tag CFRs', '', '');
insert into ColumnList values ('ASP_REGLTN_CTN_CFRS', 'REGLTN_SET_ID', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_CTN_CFRS', 'TAG_ID', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_CTN_CFRS', 'CFR_TXT', 'VARCHAR(100)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_CTN_CFRS', 'REGLTN_VRSN_NUM', 'VARCHAR(20)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_CTN_CFRS', 'CNVRSN_STUS_CD', 'VARCHAR(2)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('ASP_REGLTN_ALOWD_REGS', 1, 0, 0, 'National regulation sets allowed per facility type', '', '');
insert into ColumnList values ('ASP_REGLTN_ALOWD_REGS', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_ALOWD_REGS', 'FACTYPE', 'VARCHAR(4)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ASP_REGLTN_ALOWD_REGS', 'REG_VERS', 'VARCHAR(20)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('ARM_DFCNCY_TAG_CLIA_SPCLTY', 1, 0, 0, 'National tag CLIA specialties', '', '');
insert into ColumnList values ('ARM_DFCNCY_TAG_CLIA_SPCLTY', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ARM_DFCNCY_TAG_CLIA_SPCLTY', 'TAG', 'VARCHAR(10)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ARM_DFCNCY_TAG_CLIA_SPCLTY', 'CLIA_SPCLTY_CD', 'VARCHAR(4)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('ARM_DFCNCY_TAG_CLIA_SPCLTY', 'REG_VERS', 'VARCHAR(20)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('LETTERS', 0, 0, 0, 'Letters', '', '');
insert into ColumnList values ('LETTERS', 'LETTERID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTERS', 'ISVIEW', 'NUMBER(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTERS', 'LETTERNAME', 'VARCHAR(100)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTERS', 'LETTERTEXT', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('CONTENTLIBRARY', 0, 0, 0, 'Content library', '', '');
insert into ColumnList values ('CONTENTLIBRARY', 'CONTENTID', 'VARCHAR(20)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTENTLIBRARY', 'CATEGORY', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTENTLIBRARY', 'TITLE', 'VARCHAR(100)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CONTENTLIBRARY', 'CONTENTTEXT', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('DBPATCH', 0, 0, 0, 'Database patches', '', '');
insert into ColumnList values ('DBPATCH', 'PATCH_ITM_ID', 'NUMBER(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DBPATCH', 'APP_VRSN_NUM', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DBPATCH', 'DB_VRSN_NUM', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DBPATCH', 'OPRTN_SRT_CD', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DBPATCH', 'PATCH_ITM_NUM', 'NUMBER(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DBPATCH', 'CHG_TYPE_CD', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DBPATCH', 'DESC_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DBPATCH', 'PATCH_SCRPT_TXT', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DBPATCH', 'JAR_FILE_NAME', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DBPATCH', 'JAR_FIL_OBJ', 'BLOB', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DBPATCH', 'INSTLD_SW', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('NGS_VRSN', 1, 0, 0, 'LTCSP versions', '', '');
insert into ColumnList values ('NGS_VRSN', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_VRSN', 'VRSN_NAME', 'VARCHAR(60)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_CARE_AREA_PROBES', 1, 0, 0, 'LTCSP definition care area probes', '', '');
insert into ColumnList values ('NGS_DEFN_CARE_AREA_PROBES', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_CARE_AREA_PROBES', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_CARE_AREA_PROBES', 'NGS_DEFN_CARE_AREA_PROBES_ID', 'NUMBER(10)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_CARE_AREA_PROBES', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_IND', 1, 0, 0, 'LTCSP definition ind', '', '');
insert into ColumnList values ('NGS_DEFN_IND', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_IND', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_IND', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_CARE_AREA', 1, 0, 0, 'LTCSP definition care area', '', '');
insert into ColumnList values ('NGS_DEFN_CARE_AREA', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_CARE_AREA', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_CARE_AREA', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_CARE_AREA_IND', 1, 0, 0, 'LTCSP definition care area ind', '', '');
insert into ColumnList values ('NGS_DEFN_CARE_AREA_IND', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_CARE_AREA_IND', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_CARE_AREA_IND', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_INTRVW_RSPNS', 1, 0, 0, 'LTCSP definition intrvw rspns', '', '');
insert into ColumnList values ('NGS_DEFN_INTRVW_RSPNS', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_INTRVW_RSPNS', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_INTRVW_RSPNS', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_PROBE_RULE', 1, 0, 0, 'LTCSP definition probe rule', '', '');
insert into ColumnList values ('NGS_DEFN_PROBE_RULE', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_PROBE_RULE', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_PROBE_RULE', 'NGS_DEFN_PROBE_RULE_ID', 'NUMBER(10)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_PROBE_RULE', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_RULE', 1, 0, 0, 'LTCSP definition rule', '', '');
insert into ColumnList values ('NGS_DEFN_RULE', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_RULE', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_RULE', 'NGS_DEFN_RULE_ID', 'NUMBER(10)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_RULE', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_SMPL_SZ', 1, 0, 0, 'LTCSP definition smpl sz', '', '');
insert into ColumnList values ('NGS_DEFN_SMPL_SZ', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_SMPL_SZ', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_SMPL_SZ', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_FACTSK', 1, 0, 0, 'LTCSP definition factsk', '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_FACTSK_CE', 1, 0, 0, 'LTCSP definition factsk ce', '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_CE', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_CE', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_CE', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_FACTSK_MTRX', 1, 0, 0, 'LTCSP definition factsk mtrx', '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_MTRX', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_MTRX', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_MTRX', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_FACTSK_MTRX_CE', 1, 0, 0, 'LTCSP definition factsk mtrx ce', '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_MTRX_CE', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_MTRX_CE', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_MTRX_CE', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_FACTSK_RSPNS', 1, 0, 0, 'LTCSP definition factsk rspns', '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_RSPNS', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_RSPNS', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_RSPNS', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_FACTSK_RSPNS_TAG', 1, 0, 0, 'LTCSP definition factsk rspns tag', '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_RSPNS_TAG', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_RSPNS_TAG', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_RSPNS_TAG', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_FACTSK_CARE_AREA', 1, 0, 0, 'LTCSP definition factsk care area', '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_CARE_AREA', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_CARE_AREA', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_FACTSK_CARE_AREA', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_INVST', 1, 0, 0, 'LTCSP definition invst', '', '');
insert into ColumnList values ('NGS_DEFN_INVST', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_INVST', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_INVST', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_INVST_CARE_AREA', 1, 0, 0, 'LTCSP definition invst care area', '', '');
insert into ColumnList values ('NGS_DEFN_INVST_CARE_AREA', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_INVST_CARE_AREA', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_INVST_CARE_AREA', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_INVST_CE', 1, 0, 0, 'LTCSP definition invst ce', '', '');
insert into ColumnList values ('NGS_DEFN_INVST_CE', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_INVST_CE', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_INVST_CE', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_INVST_RSPNS', 1, 0, 0, 'LTCSP definition invst rspns', '', '');
insert into ColumnList values ('NGS_DEFN_INVST_RSPNS', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_INVST_RSPNS', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_INVST_RSPNS', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_INVST_RSPNS_TAG', 1, 0, 0, 'LTCSP definition invst rspns tag', '', '');
insert into ColumnList values ('NGS_DEFN_INVST_RSPNS_TAG', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_INVST_RSPNS_TAG', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_INVST_RSPNS_TAG', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_INVST_INSTR', 1, 0, 0, 'LTCSP definition invst instr', '', '');
insert into ColumnList values ('NGS_DEFN_INVST_INSTR', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_INVST_INSTR', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_INVST_INSTR', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_GNRC_CLOBS', 1, 0, 0, 'LTCSP definition gnrc clobs', '', '');
insert into ColumnList values ('NGS_DEFN_GNRC_CLOBS', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_GNRC_CLOBS', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_GNRC_CLOBS', 'DATA_OBJ', 'CLOB', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_TEAM_MTG', 1, 0, 0, 'LTCSP definition team mtg', '', '');
insert into ColumnList values ('NGS_DEFN_TEAM_MTG', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_TEAM_MTG', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_TEAM_MTG', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_SMPL_MENU', 1, 0, 0, 'LTCSP definition smpl menu', '', '');
insert into ColumnList values ('NGS_DEFN_SMPL_MENU', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_SMPL_MENU', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_SMPL_MENU', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_SMPL_MENU_MAP', 1, 0, 0, 'LTCSP definition smpl menu map', '', '');
insert into ColumnList values ('NGS_DEFN_SMPL_MENU_MAP', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_SMPL_MENU_MAP', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_SMPL_MENU_MAP', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_DEFN_ENTRNC_CNFRNC', 1, 0, 0, 'LTCSP definition entrnc cnfrnc', '', '');
insert into ColumnList values ('NGS_DEFN_ENTRNC_CNFRNC', 'VRSN_NUM', 'NUMBER(6,2)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_ENTRNC_CNFRNC', 'DEFN_CD', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_ENTRNC_CNFRNC', 'NGS_DEFN_ENTRNC_CNFRNC_ID', 'NUMBER(10)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_DEFN_ENTRNC_CNFRNC', 'DEFN_TXT', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_RPT_MSTR', 1, 0, 0, 'LTCSP report mstr', '', '');
insert into ColumnList values ('NGS_RPT_MSTR', 'RPT_ID', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_RPT_MSTR', 'RPT_NAME', 'VARCHAR(100)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_RPT_MSTR', 'LAST_UPDT_DT', 'DATE', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('NGS_RPT_JASPER', 1, 0, 0, 'LTCSP report jasper', '', '');
insert into ColumnList values ('NGS_RPT_JASPER', 'RPT_ID', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_RPT_JASPER', 'RPT_NAME', 'VARCHAR(100)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('NGS_RPT_JASPER', 'LAST_UPDT_DT', 'DATE', '', 0, '', '', 0, 1, 0, '', '');

insert into TableList values ('RESIDENT', 0, 0, 0, 'Resident assessment', '', '');
insert into ColumnList values ('RESIDENT', 'RESIDENT_INTERNAL_ID', 'NUMBER(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('RESIDENT', 'NAME', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');

-- The 9.5 import (Transfer95DB): the columns it reads that the tables above lack, and its own
-- tables.
insert into ColumnList values ('PERSONNEL', 'EMPLOYEEID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'LOGINID', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'TEAMID', 'NUMBER(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'MGMTID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'POSITID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'LNAME', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'FNAME', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'MNAME', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'TITLECODE', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'STAFFTIT', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'EVENTID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'ORALOGIN', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'ORAPASSWORD', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'SSN', 'VARCHAR(11)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'HIREDATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'ANNIDATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'TERMDATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'BIRTH', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'PHONE', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'PHONEEXT', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'EMAIL', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'LOCATION', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'GENDER', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'STATUS', 'VARCHAR(2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSONNEL', 'STATUSDESC', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'ABBREV', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'FAC_CITY', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'FAC_ZIP', 'VARCHAR(5)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'EXTENDZIP', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'FAC_CNTCT', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'COUNTY_ST', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'MAIL_ADR', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'MAIL_EXTADDR', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'MAIL_CITY', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'MAIL_ZIP', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'MAIL_EXTZIP', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'MAIL_STATE', 'CHAR(2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'TELEPHONE', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'MCAID_ID', 'VARCHAR(15)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'ADMSAL', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'ADMFIRST', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'ADMLAST', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'ADMTITLE', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'STATEID', 'VARCHAR(15)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'REGION', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'JCAHO', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'FAXPHONE', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'ICON', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'TEAMID', 'NUMBER(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'TEAMABBR', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'LASTCERT', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'HASRECYCLEDSURVEYS', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('FACILITY', 'RESIDENTXFERDATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'SURV_DATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'TITLECODE', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'DARRIVE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'DDEPART', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'NPREHOURS', 'NUMBER(6,2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'NONSITE12', 'NUMBER(6,2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'NONSITE8', 'NUMBER(6,2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'NONSITE6', 'NUMBER(6,2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'NTRAVELHR', 'NUMBER(6,2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'NOFFSITE', 'NUMBER(6,2)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'SURVNOTES', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM', 'ONTEAM', 'NUMBER(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVTEAM670', 'SURVCATEG', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVOFCHOUR', 'SURVCATEG', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURV197', 'COMPORNON', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURV197', 'TAG', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ATTACHMENTS', 'DESCRIPTION', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ATTACHMENTS', 'UNIV_ID', 'VARCHAR(36)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ATTACHMENTS', 'DOCUMENT', 'BLOB', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'FACID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'INTAKEID', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'LETDATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'LETDESC', 'VARCHAR(100)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'CODE562', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'DISTID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'LETTHISTID', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'DATESENT', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'SENDMETH', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'SENDMETHDESC', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'ASSOCEVENTID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'ENF_REQUEST_PUB_NOT_DATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'ENF_PUB_NOT_APPEAR_DATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'ENF_APPEAL_RIGHTS', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'ENF_APPEAL_DUE_DATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'ENF_ALLEG_ON_NOTICE', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'ENF_ALLEG_DUE_DATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'ENF_LTR_SENT_BY_STATE', 'CHAR(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'ENF_NOTICETYPEBMP', 'NUMBER(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'DELIVERYTRACKID', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'ENF_NOCITE_DEC_DATE', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'ISREMOVED', 'NUMBER(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'REMREASON', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'REMREASDESC', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'LETTFAXED', 'NUMBER(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'FAXSENT', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'DELIVEREDDT', 'DATE', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'DRAFT', 'NUMBER(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'WP_VER', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'ISLOCKED', 'NUMBER(1)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'LETSTATUS', 'VARCHAR(4)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'UNIV_ID', 'VARCHAR(36)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('LETTHIST', 'LETRTF', 'CLOB', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('BUILDINGS', 'BUILDNAME', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CLAINANT', 'CLNAME', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CLAINANT', 'CFNAME', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ACTIVITYRECIP', 'EMPLOYEEID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ACTIVITYRECIP', 'SAROUSER', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CINTAKERESP', 'EMPLOYEEID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CINTAKERESP', 'SAROUSER', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('AGINTAKE', 'REFERRALID', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('COMP_ALG_QUAL', 'CODE', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('COMP_DL', 'BUILDID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CROSSLINK', 'LINKEDINTAKEID', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CSCHED', 'FACID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('DEATHINTAKE', 'DEATHID', 'VARCHAR(20)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('HCFA2802CONDITIONS', 'CONDCODE', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PROACTINVEST', 'PROACTID', 'NUMBER(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('RESINTAKE', 'RESID', 'NUMBER(10)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('RESIDENTNEW', 'LAST_NAME', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('RESIDENTNEW', 'FIRST_NAME', 'VARCHAR(30)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERPSALIAS', 'ALIASTEXT', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ALLOWEDREGS', 'REG_TITLE', 'VARCHAR(100)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('LETTERS', 'LETTDESC', 'VARCHAR(100)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('CERTRAK', 0, 0, 0, 'Certification tracking', '', '');
insert into ColumnList values ('CERTRAK', 'TRACKID', 'VARCHAR(4)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('CERTCITE', 0, 0, 0, 'Certification citation', '', '');
insert into ColumnList values ('CERTCITE', 'TRACKID', 'VARCHAR(4)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CERTCITE', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CERTCITE', 'TAG', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('CITEBUILDING', 0, 0, 0, 'Citation building', '', '');
insert into ColumnList values ('CITEBUILDING', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CITEBUILDING', 'BUILDID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CITEBUILDING', 'REGSETID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('CITEBUILDING', 'TAG', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('SURV1539', 0, 0, 0, 'CMS-1539 certification', '', '');
insert into ColumnList values ('SURV1539', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURV1539', 'FACID', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('SURVEYPHOTO', 0, 0, 0, 'Survey photo of a 9.5 database', '', '');
insert into ColumnList values ('SURVEYPHOTO', 'EVENTID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVEYPHOTO', 'FILELOCATION', 'VARCHAR(255)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('SURVEYPHOTO', 'PHOTODESCRIPTION', 'VARCHAR(255)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('PERSTEAM', 0, 0, 0, 'Personnel team', '', '');
insert into ColumnList values ('PERSTEAM', 'TEAMID', 'NUMBER(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('PERSTEAM', 'TEAMDESC', 'VARCHAR(60)', '', 0, '', '', 0, 0, 0, '', '');

insert into TableList values ('ASPENSETUP', 0, 0, 0, 'User setting', '', '');
insert into ColumnList values ('ASPENSETUP', 'STAFFID', 'VARCHAR(10)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ASPENSETUP', 'SETTINGTYPE', 'VARCHAR(30)', '', 1, '', '', 0, 0, 0, '', '');
insert into ColumnList values ('ASPENSETUP', 'SETTING', 'VARCHAR(60)', '', 1, '', '', 0, 0, 0, '', '');

insert into TableList values ('SPECIALTY1557', 0, 0, 0, 'CLIA specialty of a provider', '', '');
insert into ColumnList values ('SPECIALTY1557', 'PRVDR_NUM', 'VARCHAR(10)', '', 0, '', '', 0, 0, 0, '', '');

-- Reference data: MetaDataStructure.UpdateData copies the rows of a table marked IncludesDataTable
-- from the data table of the same name below into the database, the source winning on each field.
-- LOOKUPVALUES holds the patch change type whose description RunASEDBPatch reads.
insert into TableList values ('LOOKUPVALUES', 1, 0, 1, 'Lookup values', '', '');
insert into ColumnList values ('LOOKUPVALUES', 'TABLENAME', 'VARCHAR(30)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('LOOKUPVALUES', 'COLUMNNAME', 'VARCHAR(30)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('LOOKUPVALUES', 'VALUE', 'VARCHAR(20)', '', 1, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('LOOKUPVALUES', 'ALLOWEDTYPES', 'VARCHAR(60)', '', 0, '', '', 0, 1, 0, '', '');
insert into ColumnList values ('LOOKUPVALUES', 'VALDESC', 'VARCHAR(255)', '', 0, '', '', 0, 1, 0, '', '');
create table LOOKUPVALUES (TABLENAME varchar(30), COLUMNNAME varchar(30), VALUE varchar(20), ALLOWEDTYPES varchar(60), VALDESC varchar(255));
insert into LOOKUPVALUES values ('DBPATCH', 'CHG_TYPE_CD', 'S', '', 'SQL Script');
