CREATE TABLE EmployeeAbsences (idEmployee VARCHAR(50), date DATE, start DATETIME, stop DATETIME, situation INT);
