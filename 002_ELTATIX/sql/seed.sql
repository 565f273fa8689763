-- 初始数据：管理员 admin/admin、阈值、一台设备（本机仪表模拟器 15021 端口）、一个料口、覆盖全天的两个班次
INSERT INTO operator (name, pwd, truename, time, role) VALUES ('admin', 'admin', '管理员', NOW(), 0);
INSERT INTO config (`key`, value, remark) VALUES ('PutThresholdMin', '0', '下限值（0）'), ('PutThresholdMax', '0', '上限值(PLC参数5+参数4)');
INSERT INTO device (id, ip, name, port, time, code, tareweight) VALUES (1, '127.0.0.1', '1#', 15021, NOW(), '01', 0);
INSERT INTO entrance (id, name, time) VALUES (1, '1号料口', NOW());
INSERT INTO team (name, time, starttime, endtime) VALUES ('白班', NOW(), '08:00', '20:00'), ('夜班', NOW(), '20:00', '08:00');
