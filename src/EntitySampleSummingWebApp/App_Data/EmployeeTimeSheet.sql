CREATE TABLE EmployeeTimeSheet (
  Id INTEGER PRIMARY KEY,
  EmpId INTEGER NOT NULL,
  Name TEXT,
  TotalWorkingHrs TEXT,
  Date DATETIME,
  ProjectName TEXT
);
