-- Schema of insu.db, the insurance-platform stand-in (Insu.cs). Column names are the ones the
-- project's SQL, writers and row readers use (both names where callers use two for one value).
CREATE TABLE BS_MedInsuInterface(ID INTEGER PRIMARY KEY, HospitalDr INTEGER, InterfaceID TEXT, InterfaceName TEXT,
  HospitalNO TEXT, HospitalName TEXT, HospitalLevel TEXT, CenterURL TEXT, CenterURL2 TEXT, DLLName TEXT, AreaCode TEXT, UseFlag TEXT);

CREATE TABLE HB_Dictionary(ID INTEGER PRIMARY KEY AUTOINCREMENT, Hospital_Dr INTEGER DEFAULT 0, Interface_Dr INTEGER DEFAULT 0,
  InsuCode TEXT, Descripts TEXT, updateUserID TEXT, UpdateTime TEXT);
CREATE TABLE HB_DictionaryDataDetail(ID INTEGER PRIMARY KEY AUTOINCREMENT, HBDictionary_Dr INTEGER, Code TEXT, Descripts TEXT,
  PinyinSearchCode TEXT, Hospital_Dr INTEGER DEFAULT 0, Interface_Dr INTEGER DEFAULT 0, updateUserID TEXT, UpdateTime TEXT);

CREATE TABLE BS_MedInsuDirectory(ID INTEGER PRIMARY KEY AUTOINCREMENT, Hospital_Dr INTEGER DEFAULT 0, Interface_Dr INTEGER DEFAULT 0,
  Code TEXT, Name TEXT, HisType INTEGER DEFAULT 0, HisTypeName TEXT, LocateCode TEXT, LocateName TEXT, DosageFormCode TEXT,
  DosageFormName TEXT, CategoryCode TEXT, CategoryName TEXT, Specification TEXT, SpecificationCode TEXT, UnitOfPackag TEXT,
  UnitOfValuation TEXT, StartDate TEXT, EndDate TEXT, PinyinSearchCode TEXT, Instructions TEXT, ExceptContent TEXT,
  Connotation TEXT, ValidFlag INTEGER DEFAULT 1, Note TEXT, VersionNO TEXT, VersionName TEXT, UseFlag INTEGER DEFAULT 1,
  DrugSafetyStandardCode TEXT, ApprovalNO TEXT, SpecialFlag TEXT, LimitFlag TEXT, LimitRange TEXT, UniqueRecordNO TEXT,
  Manufacturers TEXT, Company TEXT, ChargeItemLevel TEXT, ChargeItemLevelName TEXT, ListType TEXT, MinPackagingQuantity TEXT,
  MinPackagingUnit TEXT, PlaceOfProduct TEXT, ChargeItemType TEXT, NationalCode TEXT, NationalName TEXT, updateUserID TEXT, UpdateTime TEXT);
CREATE TABLE BS_MedInsuLimitPrice(ID INTEGER PRIMARY KEY AUTOINCREMENT, Hospital_Dr INTEGER DEFAULT 0, Interface_Dr INTEGER DEFAULT 0,
  Code TEXT, Name TEXT, LimitType TEXT, DisposeWay TEXT, InsuranceAreaCode TEXT, BeginDate TEXT, EndDate TEXT,
  ValidFlag INTEGER DEFAULT 1, RequiredID TEXT, UpLimitAmount REAL DEFAULT 0, updateUserID TEXT, UpdateTime TEXT);
CREATE TABLE BS_MedInsuSelfPayProp(ID INTEGER PRIMARY KEY AUTOINCREMENT, Hospital_Dr INTEGER DEFAULT 0, Interface_Dr INTEGER DEFAULT 0,
  Code TEXT, Name TEXT, PersonnelType TEXT, ProportionType TEXT, InsuranceAreaCode TEXT, BeginDate TEXT, EndDate TEXT, PoolAreaNO TEXT,
  ValidFlag INTEGER DEFAULT 1, RequiredID TEXT, SelfProportion REAL DEFAULT 0, updateUserID TEXT, UpdateTime TEXT);

CREATE TABLE BS_MedInsuMapping(ID INTEGER PRIMARY KEY AUTOINCREMENT, Hospital_Dr INTEGER DEFAULT 0, Interface_Dr INTEGER DEFAULT 0,
  HISCode TEXT, HISName TEXT, ChargeItemDr TEXT, DiretoryDr TEXT, State INTEGER DEFAULT 1, HisType INTEGER DEFAULT 0, HisTypeName TEXT,
  InsuCode TEXT, InsuName TEXT, UpdateDate TEXT, updateUserID TEXT);

CREATE TABLE BS_MedInsuFeeDetail(ID INTEGER PRIMARY KEY AUTOINCREMENT, Hospital_Dr INTEGER DEFAULT 0, Adm_Dr INTEGER DEFAULT 0,
  MdtrtID TEXT, feedetl_sn TEXT, billID TEXT, recordID TEXT, medins_list_codg TEXT, medins_list_desc TEXT, med_list_codg TEXT,
  med_list_name TEXT, cnt REAL DEFAULT 0, pric REAL DEFAULT 0, det_item_fee_sumamt REAL DEFAULT 0, fee_ocur_time TEXT,
  bilg_dept_codg TEXT, bilg_dept_name TEXT, bilg_dr_codg TEXT, bilg_dr_name TEXT, hosp_appr_flag TEXT, validFlag TEXT, chrg_bchno TEXT,
  med_type TEXT, fulamt_ownpay_amt REAL DEFAULT 0, preselfpay_amt REAL DEFAULT 0, inscp_scp_amt REAL DEFAULT 0,
  selfpay_prop REAL DEFAULT 0, overlmt_amt REAL DEFAULT 0, chrgitm_lv TEXT, med_chrgitm_type TEXT, pric_uplmt_amt REAL DEFAULT 0,
  updateUserID TEXT, UpdateTime TEXT);

CREATE TABLE BS_MedInsuRegisterInfo(ID INTEGER PRIMARY KEY AUTOINCREMENT, Hospital_Dr INTEGER DEFAULT 0, Interface_Dr INTEGER DEFAULT 0,
  Adm_Dr INTEGER DEFAULT 0, AdmID INTEGER DEFAULT 0, PatientName TEXT, Pat_Name TEXT, PersonalNO TEXT, InsuRegID TEXT, RegDate TEXT,
  InsuType TEXT, CertificateType TEXT, CertificateNO TEXT, MedicalType TEXT, med_type TEXT, AttendDoctorNO TEXT, ChiefPhyDocName TEXT,
  AdmInDiagDesc TEXT, AdmInDepCode TEXT, AdmInDepName TEXT, AdmBed TEXT, MainDiagCode TEXT, MainDiagName TEXT, MainConditionDesc TEXT,
  DiseasecCode TEXT, DiseasecName TEXT, OperationCode TEXT, OperationName TEXT, DiseasecTypeCode TEXT, InsuranceAreaCode TEXT,
  insuplc_admdvs TEXT, TreatmentAreaCode TEXT, RegState TEXT, ValidFlag INTEGER DEFAULT 1, Type INTEGER DEFAULT 1, payOrdId TEXT,
  payToken TEXT, ConerName TEXT, Tel TEXT, msgid TEXT, OccurTime TEXT, CancleRegDate TEXT, updateUserID TEXT);

CREATE TABLE BS_MIPatCurrentInsuInfo(ID INTEGER PRIMARY KEY AUTOINCREMENT, Hospital_Dr INTEGER DEFAULT 0, Interface_Dr INTEGER DEFAULT 0,
  AdmID INTEGER DEFAULT 0, PatientName TEXT, PersonalNO TEXT, MdtrtID TEXT, PsnCertType TEXT, PsnCertNO TEXT, Gend TEXT, Naty TEXT,
  Brdy TEXT, Age TEXT, Balc TEXT, Insutype TEXT, PsnType TEXT, PsnInsuStas TEXT, PsnInsuDate TEXT, PausInsuDate TEXT, Cvlservflag TEXT,
  insuplcAdmdvs TEXT, EmpName TEXT, PsnIdettype TEXT, PsnTypeLv TEXT, IdetBegntime TEXT, IdetEndtime TEXT, extField1 TEXT,
  extField2 TEXT, extField3 TEXT, extField4 TEXT, updateUserID TEXT, UpdateTime TEXT);

CREATE TABLE BS_MedInsuSettlement(ID INTEGER PRIMARY KEY AUTOINCREMENT, Hospital_Dr INTEGER DEFAULT 0, Interface_Dr INTEGER DEFAULT 0,
  InterfaceDr INTEGER DEFAULT 0, Adm_Dr INTEGER DEFAULT 0, AdmID INTEGER DEFAULT 0, MdtrtID TEXT, SettlementID TEXT, RecordID TEXT,
  BillID TEXT, BillType INTEGER DEFAULT 1, ValidFlag INTEGER DEFAULT 1, AdmType INTEGER DEFAULT 0, ConfirmFlag INTEGER DEFAULT 0,
  MutualAidFlag INTEGER DEFAULT 0, MainSettlementIDOfMutualAid TEXT, PayOrdID TEXT, msgid TEXT, OccurTime TEXT,
  SettlementDateTime TEXT, SettlementTime TEXT, insuplc_admdvs TEXT, InsuranceAreaCode TEXT, MedicalType TEXT, InsuranceType TEXT,
  PersonType TEXT, PersonnelNO TEXT, PatientName TEXT, CertificateNO TEXT, CertificateType TEXT, MdtrtCertType TEXT, Gender TEXT,
  BirthDay TEXT, Nation TEXT, Age TEXT, CivilserviceFlag TEXT, Sumamt REAL DEFAULT 0, FundPaySumamt REAL DEFAULT 0,
  AccountPaySumamt REAL DEFAULT 0, AccountMutualAidAmount REAL DEFAULT 0, PersonCashPay REAL DEFAULT 0, PersonPaySumamt REAL DEFAULT 0,
  HealthInsurancePay REAL DEFAULT 0, HealthInsuranceRatio REAL DEFAULT 0, EnterpriseSupplementPay REAL DEFAULT 0,
  CivilserviceAllowancePay REAL DEFAULT 0, SeriousIllnessPay REAL DEFAULT 0, LargeExpensesSupplementPay REAL DEFAULT 0,
  MedicalAssistPay REAL DEFAULT 0, OtherPay REAL DEFAULT 0, HospitalPartAmount REAL DEFAULT 0, OwnPayAmount REAL DEFAULT 0,
  OverLimitAmount REAL DEFAULT 0, PreSelfPayAmount REAL DEFAULT 0, InPolicyRangeAmount REAL DEFAULT 0, ActualPayDeductible REAL DEFAULT 0,
  Balance REAL DEFAULT 0, OrganSettlementID TEXT, ClearingOrgan TEXT, ClearingType TEXT, clr_type TEXT, ClearingWay TEXT, HospitalizationsDays TEXT,
  HospitalizationsTimes TEXT, HISAdmTime TEXT, HISDischargeTime TEXT, updateUserID TEXT);

CREATE TABLE BS_MedInsuTransactionLog(ID INTEGER PRIMARY KEY AUTOINCREMENT, Hospital_Dr INTEGER DEFAULT 0, Interface_Dr INTEGER DEFAULT 0,
  Infno TEXT, msgid TEXT, Mdtrtareaadmvs TEXT, insuplc_admdvs TEXT, PSNNO TEXT, PersonnelNO TEXT, inf_time TEXT, InfDate TEXT,
  RecerSyscode TEXT, DevNo TEXT, Opter TEXT, OpterName TEXT, FixMedinsCode TEXT, FixMedinsName TEXT, Inparam TEXT, Outparam TEXT,
  InparamPlain TEXT, OutparamPlain TEXT, Validflag INTEGER DEFAULT 1, updateUserID TEXT);
CREATE TABLE BS_MedInsuCenterLog(ID INTEGER PRIMARY KEY AUTOINCREMENT, Hospital_Dr INTEGER DEFAULT 0, Interface_Dr INTEGER DEFAULT 0,
  Infno TEXT, msgid TEXT, psn_no TEXT, inParam TEXT, outParam TEXT, inParamPlain TEXT, outParamPlain TEXT, updateUserID TEXT, CreateTime TEXT);
CREATE TABLE BS_MedInsuSignIn(ID INTEGER PRIMARY KEY AUTOINCREMENT, operatorNO TEXT, operatorName TEXT, mac TEXT, ip TEXT,
  hospitalDr INTEGER DEFAULT 0, interfaceDr INTEGER DEFAULT 0, date TEXT, signNo TEXT, createTime TEXT, division TEXT);

CREATE TABLE BS_MedInsuClearingRecord(ID INTEGER PRIMARY KEY AUTOINCREMENT, Hosp_Dr INTEGER DEFAULT 0, Interface_Dr INTEGER DEFAULT 0,
  ApplyID TEXT, OccurTime TEXT, SettlementDateTime TEXT, ClrWay TEXT, ClrType TEXT, ClearYearMonth TEXT, PersonTime TEXT,
  Sumamt REAL DEFAULT 0, MedAcceptSumamt REAL DEFAULT 0, FundPay REAL DEFAULT 0, CashPay REAL DEFAULT 0, AccountPay REAL DEFAULT 0,
  CivilservicePay REAL DEFAULT 0, LargeExpensesPay REAL DEFAULT 0, InsuranceType TEXT, ClearingOrgan TEXT, Begndate TEXT, Enddate TEXT,
  OthPlcFlag INTEGER DEFAULT 0, ValidFlag INTEGER DEFAULT 1, Operator TEXT, updateUserID TEXT);
