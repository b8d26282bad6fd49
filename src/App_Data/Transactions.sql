-- The Transactions database (SQLite): its tables and the rows a new installation needs.
-- The start script makes App_Data/Transactions.db from this file when the database is missing.
-- Dates are stored as yyyy-MM-dd text.

CREATE TABLE OrgLevels (
    LevelID INTEGER PRIMARY KEY,
    LevelName TEXT NOT NULL,
    ParentLevelID INTEGER NOT NULL DEFAULT 0      -- 0: a top-level company
);

CREATE TABLE UserGroups (
    UserGroup_Id INTEGER PRIMARY KEY,
    UserGroupName TEXT NOT NULL UNIQUE,
    HasSpecialRights INTEGER NOT NULL DEFAULT 0,
    IsIndividualUser INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE UserRights (
    UserGroup_Id INTEGER NOT NULL REFERENCES UserGroups,
    PageId INTEGER NOT NULL,
    viewPrv INTEGER NOT NULL DEFAULT 0,
    addPrv INTEGER NOT NULL DEFAULT 0,
    PRIMARY KEY (UserGroup_Id, PageId)
);

CREATE TABLE EmployeeCategory (
    CategoryId INTEGER PRIMARY KEY,
    CategoryName TEXT NOT NULL
);

CREATE TABLE EmployeeType (
    TypeId INTEGER PRIMARY KEY,
    TypeName TEXT NOT NULL
);

CREATE TABLE Employees (
    Employee_Id INTEGER PRIMARY KEY,
    Employee_Code_Id TEXT NOT NULL UNIQUE,
    Employee_Name TEXT NOT NULL,
    Password TEXT,                                 -- empty: the employee cannot log in
    UserGroup_Id INTEGER REFERENCES UserGroups,
    GradeLevel TEXT,
    LevelID INTEGER NOT NULL REFERENCES OrgLevels,
    CategoryId INTEGER REFERENCES EmployeeCategory,
    TypeId INTEGER REFERENCES EmployeeType,
    TitleName TEXT,
    DepartmentName TEXT,
    SwipeCardNo TEXT,
    ReportingTo INTEGER REFERENCES Employees,
    LeaveApprover INTEGER REFERENCES Employees
);

CREATE TABLE YearSettings (
    YearSettingsId INTEGER PRIMARY KEY,
    StartMonth TEXT NOT NULL,                      -- month names, January .. December
    EndMonth TEXT NOT NULL,
    StartYear INTEGER NOT NULL,
    EndYear INTEGER NOT NULL,
    IsActive INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE LeaveTypes (
    LeaveTypeId INTEGER PRIMARY KEY,
    LeaveTypeName TEXT NOT NULL UNIQUE
);

CREATE TABLE LeaveAllotments (
    Employee_Id INTEGER NOT NULL REFERENCES Employees,
    LeaveTypeId INTEGER NOT NULL REFERENCES LeaveTypes,
    YearSettingsId INTEGER NOT NULL REFERENCES YearSettings,
    AllottedDays REAL NOT NULL,
    PRIMARY KEY (Employee_Id, LeaveTypeId, YearSettingsId)
);

CREATE TABLE LeaveApplications (
    LeaveApplicationId INTEGER PRIMARY KEY,
    Employee_Id INTEGER NOT NULL REFERENCES Employees,
    LeaveTypeId INTEGER NOT NULL REFERENCES LeaveTypes,
    FromDate TEXT NOT NULL,
    ToDate TEXT NOT NULL,
    NumberOfDays REAL NOT NULL,
    Reason TEXT,
    Status TEXT NOT NULL DEFAULT 'Pending',        -- Pending, Forwarded, Approved, Rejected, Resend, Reply
    ApplicationDate TEXT NOT NULL,
    AppliedBy INTEGER REFERENCES Employees
);

CREATE TABLE SuccessiveDaysSettings (
    LevelID INTEGER PRIMARY KEY REFERENCES OrgLevels,
    SuccessiveDays INTEGER NOT NULL
);

CREATE TABLE ApprovalSettings (
    CompanyId INTEGER PRIMARY KEY REFERENCES OrgLevels,
    LeaveSanction INTEGER NOT NULL,                -- 1: leave applications need approval
    ShiftRequisition INTEGER NOT NULL
);

CREATE TABLE Shifts (
    ShiftCode TEXT PRIMARY KEY,
    ShiftName TEXT NOT NULL,
    InTime TEXT NOT NULL,
    OutTime TEXT NOT NULL
);

CREATE TABLE ShiftAllocations (
    Employee_Id INTEGER NOT NULL REFERENCES Employees,
    ShiftDate TEXT NOT NULL,
    ShiftCode TEXT REFERENCES Shifts,
    WeeklyOff INTEGER NOT NULL DEFAULT 0,
    PRIMARY KEY (Employee_Id, ShiftDate)
);

-- The employees a user picked in the shift popup, per logged-in user.
CREATE TABLE ShiftPopupEmployees (
    LoginEmployee_Id INTEGER NOT NULL,
    Employee_Id INTEGER NOT NULL,
    Employee_Code_Id TEXT NOT NULL,
    Employee_Name TEXT NOT NULL
);

CREATE TABLE ShiftRequisitions (
    ShiftRequisitionID INTEGER PRIMARY KEY,
    Employee_Id INTEGER NOT NULL REFERENCES Employees,
    RequisitionDate TEXT NOT NULL,
    ShiftMonth TEXT NOT NULL,
    Status TEXT NOT NULL DEFAULT 'Pending'
);

CREATE TABLE OnDutyEntries (
    OnDutyId INTEGER PRIMARY KEY,
    Employee_Id INTEGER NOT NULL REFERENCES Employees,
    FromDate TEXT NOT NULL,
    ToDate TEXT NOT NULL,
    Reason TEXT,
    Status TEXT NOT NULL DEFAULT 'Pending'
);

CREATE TABLE Compensations (
    Compensation_Id INTEGER PRIMARY KEY,
    Employee_Id INTEGER NOT NULL REFERENCES Employees,
    ApplicationDate TEXT NOT NULL,
    FromDate TEXT NOT NULL,
    DayWorked TEXT,
    InTime TEXT,
    OutTime TEXT,
    WorkedHours TEXT,
    Comp_Status TEXT NOT NULL DEFAULT 'Pending',
    Reason TEXT
);

INSERT INTO OrgLevels VALUES (1, 'Company', 0);
INSERT INTO UserGroups VALUES (1, 'SuperAdmin', 0, 0);
INSERT INTO UserRights SELECT 1, PageId, 1, 1 FROM (SELECT 7 AS PageId UNION SELECT 22 UNION SELECT 24 UNION SELECT 98
    UNION SELECT 174 UNION SELECT 201 UNION SELECT 220 UNION SELECT 254 UNION SELECT 260);
INSERT INTO EmployeeCategory VALUES (1, 'Staff'), (2, 'Worker');
INSERT INTO EmployeeType VALUES (1, 'Permanent'), (2, 'Contract');
INSERT INTO Employees (Employee_Id, Employee_Code_Id, Employee_Name, Password, UserGroup_Id, LevelID, CategoryId, TypeId)
    VALUES (1, 'admin', 'Administrator', 'admin', 1, 1, 1, 1);
INSERT INTO YearSettings VALUES (1, 'April', 'March', 2026, 2027, 1);
INSERT INTO LeaveTypes VALUES (1, 'Casual Leave'), (2, 'Sick Leave'), (3, 'Earned Leave');
INSERT INTO Shifts VALUES ('GS', 'General Shift', '09:00', '18:00'), ('S1', 'First Shift', '06:00', '14:00'),
    ('S2', 'Second Shift', '14:00', '22:00'), ('S3', 'Night Shift', '22:00', '06:00');
INSERT INTO ApprovalSettings VALUES (1, 1, 1);
