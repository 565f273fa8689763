-- 001_DORRALIO 类库的数据库（MariaDB）：各仓储类的 SQL 所用的表，以及 ConfigRepository.Get 必需的九个配置项
-- 数据库由调用方创建，库名取自其 myconn 连接字符串
CREATE TABLE IF NOT EXISTS censor (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(50) NOT NULL,
  time DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS client (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100) NOT NULL,
  time DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS device (
  id INT AUTO_INCREMENT PRIMARY KEY,
  ip VARCHAR(50),
  name VARCHAR(50) NOT NULL,
  port INT NOT NULL DEFAULT 0,
  time DATETIME,
  code VARCHAR(50)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS driver (
  id INT AUTO_INCREMENT PRIMARY KEY,
  code INT NOT NULL,
  name VARCHAR(50) NOT NULL,
  time DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS operator (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(50) NOT NULL,
  pwd VARCHAR(100) COLLATE utf8mb4_bin NOT NULL,
  truename VARCHAR(50),
  time DATETIME,
  role INT NOT NULL DEFAULT 1
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS printset (
  id INT AUTO_INCREMENT PRIMARY KEY,
  fieldname VARCHAR(50) NOT NULL,
  displayname VARCHAR(50),
  cellcoord VARCHAR(100),
  inuse TINYINT(1) NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS config (
  id INT AUTO_INCREMENT PRIMARY KEY,
  `key` VARCHAR(50) NOT NULL,
  value VARCHAR(100) NOT NULL,
  remark VARCHAR(200),
  UNIQUE KEY (`key`)
) DEFAULT CHARSET=utf8mb4;

-- type、lamp 不能用 TINYINT(1)：MySql.Data 会把它读成 bool（type 2 读回为 1）
CREATE TABLE IF NOT EXISTS record (
  id INT AUTO_INCREMENT PRIMARY KEY,
  number VARCHAR(20),
  time DATETIME NOT NULL,
  casenumber VARCHAR(100),
  driver VARCHAR(50),
  grossweight INT NOT NULL DEFAULT 0,
  tareweight INT NOT NULL DEFAULT 0,
  netweight INT NOT NULL DEFAULT 0,
  censor VARCHAR(50),
  client VARCHAR(100),
  operator VARCHAR(50),
  normtype VARCHAR(20),
  deviationX INT NOT NULL DEFAULT 0,
  deviationY INT NOT NULL DEFAULT 0,
  deviationweight INT NOT NULL DEFAULT 0,
  printtime DATETIME,
  state VARCHAR(10),
  remark VARCHAR(200),
  type SMALLINT NOT NULL DEFAULT 2,
  lamp INT NOT NULL DEFAULT 0,
  device VARCHAR(50),
  KEY (time)
) DEFAULT CHARSET=utf8mb4;

-- ConfigDto 的默认值；PaperKind 9 = A4，Orientation 1 = Portrait
INSERT IGNORE INTO config (`key`, value, remark) VALUES
  ('DriverSetCaseNumber', '0', '驾驶员设置外箱号'),
  ('FeetWeight20', '2300', '20尺柜皮重'),
  ('FeetWeight40', '3800', '40尺柜皮重'),
  ('PaperKind', '9', '纸张类型'),
  ('Orientation', '1', '纸张方向'),
  ('Top', '1.8', '上边距'),
  ('Bottom', '1.8', '下边距'),
  ('Left', '0.7', '左边距'),
  ('Right', '0.7', '右边距');
