-- The scheduler's tables (DrameTec.Scheduler reads and writes them through its SqlDataSource, provider MySqlConnector)
-- and the example's user 1 with one category. Run by Default.aspx on load; MariaDB is in sql_mode=MSSQL.
CREATE TABLE IF NOT EXISTS ctl_sch_events (ID int auto_increment primary key, Subject varchar(100), StartTime datetime,
  EndTime datetime, Place varchar(100), UserID int, RecurrenceRule varchar(100), RecurrenceParentID int,
  Description varchar(200), CategoryID int);
CREATE TABLE IF NOT EXISTS ctl_sch_categories (ID int auto_increment primary key, Name varchar(50), UserID int,
  [Show] tinyint(1), Theme varchar(50));
CREATE TABLE IF NOT EXISTS ctl_sch_settings (UserID int auto_increment primary key, Language varchar(10), Timezone int,
  DateFormat varchar(20), ShowWeekend int, WeekStart int, TimeFormat varchar(5), DefaultView int, CustomViewDayNumber int,
  BoundStartDate datetime, BoundEndDate datetime);
INSERT IGNORE INTO ctl_sch_settings VALUES (1, 'es', 0, 'dd/MM/yyyy', 1, 1, '24h', 1, 4, '2026-01-01', '2027-12-31');
INSERT IGNORE INTO ctl_sch_categories VALUES (1, 'Aduana', 1, 1, 'blue');
