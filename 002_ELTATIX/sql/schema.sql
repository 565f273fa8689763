-- 称重站数据库（MariaDB）：程序各仓储类的 SQL 所用的表
CREATE TABLE IF NOT EXISTS operator (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(50) NOT NULL,
  pwd VARCHAR(100) COLLATE utf8mb4_bin NOT NULL,
  truename VARCHAR(50),
  time DATETIME,
  role INT NOT NULL DEFAULT 1,
  UNIQUE KEY (name)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS actions (
  id INT AUTO_INCREMENT PRIMARY KEY,
  operator VARCHAR(50),
  time DATETIME,
  info VARCHAR(500),
  rolename VARCHAR(50)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS config (
  id INT AUTO_INCREMENT PRIMARY KEY,
  `key` VARCHAR(50) NOT NULL,
  value VARCHAR(200),
  remark VARCHAR(200),
  UNIQUE KEY (`key`)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS device (
  id INT AUTO_INCREMENT PRIMARY KEY,
  ip VARCHAR(50),
  name VARCHAR(50) NOT NULL,
  port INT NOT NULL DEFAULT 502,
  time DATETIME,
  code VARCHAR(50),
  tareweight INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS entrance (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(50) NOT NULL,
  time DATETIME
) DEFAULT CHARSET=utf8mb4;

-- starttime/endtime are "HH:mm" text: the live views parse them with TimeSpan.Parse
CREATE TABLE IF NOT EXISTS team (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(50) NOT NULL,
  time DATETIME,
  starttime VARCHAR(8) NOT NULL,
  endtime VARCHAR(8) NOT NULL
) DEFAULT CHARSET=utf8mb4;

-- weights in kg; team is 0 when no shift is running; recorddata/effectdata hold the weighing curve (JSON)
CREATE TABLE IF NOT EXISTS record (
  id INT AUTO_INCREMENT PRIMARY KEY,
  number VARCHAR(20),
  time DATETIME NOT NULL,
  grossweight INT NOT NULL DEFAULT 0,
  tareweight INT NOT NULL DEFAULT 0,
  netweight INT NOT NULL DEFAULT 0,
  device INT NOT NULL DEFAULT 0,
  entrance INT NOT NULL DEFAULT 0,
  team INT NOT NULL DEFAULT 0,
  recorddata LONGTEXT NULL,
  effectdata LONGTEXT NULL,
  KEY (time)
) DEFAULT CHARSET=utf8mb4;
