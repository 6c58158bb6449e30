-- The scheduler's SQLite file: sqlite3 scheduler.db < scheduler.sql
-- MAIN: one job per row. Service 1 = loaded when run as service; Attivo 1 = active.
-- Type: 0 weekly (Week = 7 chars 0/1 from Sunday, at Ora:Minuto:Secondo), 1 every Ora:Minuto:Secondo,
--       2 once Ora:Minuto:Secondo after the start (only when run_at_boot), 3 the cron text in CronScript.
-- Attivita: 0 AppExe (Parametro = program, Parametro2 = arguments), 1 RunTsql, 2 SendSms, 3 CvsFtp,
--       4 ImportExportXML, 5 CvsEmail (their settings in Parametro..Parametro23, see SchedulerCommon.CreaEvento).
CREATE TABLE MAIN (
  ID INTEGER PRIMARY KEY,
  Service INTEGER NOT NULL DEFAULT 0,
  Type INTEGER NOT NULL,
  Attivita INTEGER NOT NULL,
  Attivo INTEGER NOT NULL DEFAULT 1,
  Week TEXT,
  Ora INTEGER DEFAULT 0,
  Minuto INTEGER DEFAULT 0,
  Secondo INTEGER DEFAULT 0,
  CronScript TEXT,
  Parametro TEXT,
  Parametro2 TEXT,
  Parametro3 TEXT,
  Parametro4 TEXT,
  Parametro5 TEXT,
  Parametro6 TEXT,
  Parametro7 TEXT,
  Parametro8 TEXT,
  Parametro9 TEXT,
  Parametro10 TEXT,
  Parametro11 TEXT,
  Parametro12 TEXT,
  Parametro13 TEXT,
  Parametro14 TEXT,
  Parametro15 TEXT,
  Parametro16 TEXT,
  Parametro17 TEXT,
  Parametro18 TEXT,
  Parametro19 TEXT,
  Parametro20 TEXT,
  Parametro21 TEXT,
  Parametro22 TEXT,
  Parametro23 TEXT
);
-- UPD: a row asks the running program to reload MAIN (SchedulerCommon.SetToRefresh / NeedRefersh).
CREATE TABLE UPD (Status INTEGER);
-- example: every 10 seconds append the time to /tmp/veldedex.txt
INSERT INTO MAIN (ID, Service, Type, Attivita, Attivo, Secondo, Parametro, Parametro2)
VALUES (1, 0, 1, 0, 1, 10, '/bin/sh', '-c "date >> /tmp/veldedex.txt"');
