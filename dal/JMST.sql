-- The local database JMST.JM (on Windows an Access file; here SQLite, reached through stubs/JetEngine.cs).
-- The build runs: sqlite3 bin/JMST.JM < dal/JMST.sql
-- Columns are named as the code writes them; dates are text; money the code sums or compares is REAL.

-- Settings, users, membership
CREATE TABLE Boss (BackImage BLOB, MiMaXTQ INTEGER DEFAULT 0, geyan TEXT, denglu TEXT, beifenriqi TEXT, path TEXT,
  kaijiqidong TEXT, zuixiaohua TEXT, tianqi TEXT, qidongtask TEXT, jishifasong TEXT, shengritiqian TEXT,
  richengtiqian TEXT, jieritiqian TEXT, caozuo TEXT, backupxx TEXT, huanying TEXT, CloseSave TEXT);
CREATE TABLE Users (bianhao TEXT PRIMARY KEY, YongName TEXT, zsname TEXT, dengluPwd TEXT, xingbie TEXT, Age TEXT,
  homeShengRi TEXT, homeGuanXi TEXT, userpic BLOB, gjmm TEXT, mmwt TEXT, wtda TEXT, srsp TEXT, sssf TEXT,
  pdadmin TEXT DEFAULT '0', Industries TEXT, Duties TEXT, qudao TEXT, AlterDate TEXT);
CREATE TABLE VIPxinxi (vipid TEXT PRIMARY KEY, vipname TEXT, vippassword TEXT, vipemail TEXT, vipgaojipswd TEXT,
  vipwenti TEXT, vipdaan TEXT, vipzhenshiname TEXT, vipsex TEXT, hangye TEXT, vipdiqu TEXT, shouruqingkuang TEXT,
  zhuceriqi TEXT, shoujihaoma TEXT, qqmsn TEXT, xueli TEXT, vipdangqianjibie TEXT, shengjicishu TEXT, shiyong TEXT,
  vipleijidate TEXT, shoucichongzhidate TEXT, chongzhidate TEXT, startshiyongdate TEXT, chongzhimoney TEXT,
  leijimoney TEXT, yicimaxmoney TEXT, dingdanhao TEXT, daoqidate TEXT, vipdate TEXT, vipjishi TEXT, jihuodate TEXT,
  denglucishu TEXT, shangcidengludate TEXT, xvliehao TEXT, jihuoma TEXT);
CREATE TABLE shiyongzongshu (ID INTEGER PRIMARY KEY, gongneng TEXT, riqi TEXT, cishu TEXT, tiaoshu TEXT);
CREATE TABLE shiyong (ID INTEGER PRIMARY KEY, gongneng TEXT, riqi TEXT, cishu TEXT, tiaoshu TEXT);
CREATE TABLE competencemx (bianhao TEXT, gongneng TEXT);
CREATE TABLE mail (mailID TEXT PRIMARY KEY, bianhao TEXT, Email TEXT, MailName TEXT, MailPwd TEXT, smtp TEXT,
  chushiEMail TEXT);
CREATE TABLE duankou (bianhaoID TEXT PRIMARY KEY, smtp TEXT, server TEXT);
CREATE TABLE MenuPath (MPHid TEXT PRIMARY KEY, MPHlore TEXT, MPHappendix TEXT);

-- Dictionaries
CREATE TABLE DataZD (zdID TEXT PRIMARY KEY, zdname TEXT);
CREATE TABLE DataZDMX (mxID TEXT PRIMARY KEY, zdID TEXT, name TEXT, pxzt TEXT, mrz TEXT DEFAULT '0');
CREATE TABLE DataSJZDMX (mxID TEXT PRIMARY KEY, zdID TEXT, name TEXT, zdOrder INTEGER, pxzt TEXT, mrz TEXT DEFAULT '0');
CREATE TABLE shouzhitype (typeID TEXT PRIMARY KEY, typeName TEXT, visi TEXT DEFAULT '0');

-- Money: zhlx is the account type, szlx the kind of an income row (收入, 支出, 资产支出, 债权, 债务),
-- jhlx its borrowing kind (我向他人借款 ...); all three hold a DataZDMX.mxID. dal.account and dal.income read the
-- balance Vurrentbalance1 as YE and the amounts incomemoney / expensemoney as SR / ZC.
CREATE TABLE account (accountID TEXT PRIMARY KEY, accountname TEXT, zhlx TEXT, glID TEXT DEFAULT '',
  Vurrentbalance1 REAL DEFAULT 0, Overdraftlinit1 REAL DEFAULT 0, zhsyzt TEXT DEFAULT '0', kongzhi TEXT DEFAULT '0',
  beizhuone TEXT DEFAULT '');
CREATE TABLE income (ID TEXT PRIMARY KEY, account TEXT, typeID TEXT, szlx TEXT, jhlx TEXT, incomedate TEXT,
  incomemoney REAL DEFAULT 0, expensemoney REAL DEFAULT 0, glID TEXT DEFAULT '', kongzhi TEXT DEFAULT '0',
  beizhutwo TEXT DEFAULT '');
CREATE TABLE bankaccount (bankaccountID TEXT PRIMARY KEY, accountID TEXT, khr TEXT, cyr TEXT, khjb TEXT, sfdrtx TEXT,
  zzrqdrtx TEXT, zzrq TEXT, sftqtx TEXT, zzrqtqtx TEXT);
CREATE TABLE assetsdengji (assetsID TEXT PRIMARY KEY, HSH REAL DEFAULT 0, shifouxingou TEXT DEFAULT '0',
  ZCaccount TEXT DEFAULT '', incomeid TEXT DEFAULT '');
CREATE TABLE budget (budgetID TEXT PRIMARY KEY, shouzhitype TEXT);
CREATE TABLE licaitask (licaiID TEXT PRIMARY KEY, licainame TEXT, szType TEXT, account TEXT, licaimoney REAL,
  handler TEXT, licaicycle TEXT, zhixingtime TEXT, savestartup TEXT, startdate TEXT, enddate TEXT, mgzqz TEXT,
  Monday TEXT, Tuesday TEXT, Wednesday TEXT, Thursday TEXT, Friday TEXT, Saturday TEXT, Sunday TEXT, January TEXT,
  February TEXT, March TEXT, April TEXT, May TEXT, June TEXT, July TEXT, August TEXT, September TEXT, October TEXT,
  November TEXT, December TEXT, myddjg TEXT, mydxqj TEXT, beizhu TEXT, kongzhi TEXT, xiugai TEXT, beizhuOne TEXT,
  beizhuTwo TEXT, beizhuThree TEXT, lcxm TEXT, jihuazhi REAL, dqz REAL, kyzje REAL, cjz REAL, kyghje REAL,
  jhzqnx TEXT, sy TEXT, yyzy TEXT);

-- Tasks, targets, projects
CREATE TABLE task (taskID TEXT PRIMARY KEY, foundriqi TEXT, taskName TEXT, taskText TEXT, kehuName TEXT, linkman TEXT,
  celuetype TEXT, tasktype TEXT, affairaction TEXT, awoke TEXT, administercycle TEXT, administertime TEXT,
  savestartup TEXT, startriqi TEXT, endriqi TEXT, Monday TEXT, Tuesday TEXT, Wednesday TEXT, Thursday TEXT,
  Friday TEXT, Saturday TEXT, Sunday TEXT, January TEXT, February TEXT, March TEXT, April TEXT, May TEXT, June TEXT,
  July TEXT, August TEXT, September TEXT, October TEXT, November TEXT, December TEXT, mgzqz TEXT, myddjg TEXT,
  mydxqj TEXT, dzxcz TEXT, fangEMail TEXT, shouEMail TEXT, zhuti TEXT, neirong TEXT, fujiang TEXT, kongzhi TEXT,
  xiugai TEXT, shanchu TEXT DEFAULT '0', sxmb TEXT, qtrw TEXT, dxtx TEXT, linkmanphone TEXT, xhtx TEXT,
  yujitime TEXT, shijitime TEXT, TargetID TEXT, type TEXT, bqxz TEXT, xunijilu TEXT, lxhdid TEXT, abcflfid TEXT,
  biaoji TEXT, xmid TEXT, beizhuone TEXT, beizhutwo TEXT, beizhuthr TEXT);
CREATE TABLE TaskDeal (OrderID TEXT PRIMARY KEY, TaskID TEXT, bfb REAL DEFAULT 0, shouzhiID TEXT, zlbh TEXT);
CREATE TABLE XinHuoDongJiLu (taskID TEXT);
CREATE TABLE Target (TargetID TEXT PRIMARY KEY, biaoti TEXT, Targettype TEXT, mbflid TEXT, zymb TEXT,
  mbyjsr REAL DEFAULT 0, mbyjzc REAL DEFAULT 0, lhsm TEXT, Targetstart TEXT, TargetWCTime TEXT, sjwcsj TEXT,
  mbjjcd TEXT, zhuangtai TEXT, fzr TEXT, cjry TEXT, sxrm TEXT, mbdw TEXT, mbr TEXT, xmid TEXT, xzrcrw TEXT, fjxz TEXT,
  mbzj TEXT, beizhu TEXT, beizhuone TEXT, beizhutwo TEXT, beizhuthree TEXT, beizhufour TEXT);
CREATE TABLE XMmanagement (ID TEXT PRIMARY KEY, xmmc TEXT, fzr TEXT, xmms TEXT, xmimage BLOB);

-- Contacts, knowledge, diary
CREATE TABLE linkman (linkmanID TEXT PRIMARY KEY, linkmanName TEXT, ming TEXT, linkmanNameZJM TEXT,
  xiangxifenzu TEXT, zhongyaoxing TEXT, guanxi TEXT, bingzhongid TEXT, junxianid TEXT, xueli TEXT, riqi TEXT,
  shanchu TEXT DEFAULT '0');
CREATE TABLE kehu (kehuID TEXT PRIMARY KEY, kehuName TEXT, kehuNameZJM TEXT, kehutype TEXT, linkman TEXT,
  zhongyaoxing TEXT, hangye TEXT, laiyuan TEXT, chengshoudu TEXT, guojia TEXT, shengfen TEXT, sclxrq TEXT, lxcs TEXT,
  zjlxrq TEXT, shanchu TEXT DEFAULT '0');
CREATE TABLE RenMaiQuan (rmid TEXT, haoyouid TEXT);
CREATE TABLE LoreManage (Lmid TEXT PRIMARY KEY, Lmenusort TEXT, Lcaption TEXT, Lkeyword TEXT, Lcontent TEXT,
  Lappendix TEXT, Lsetupdate TEXT, FJSL TEXT, shanchu TEXT DEFAULT '0');
CREATE TABLE DiaryType (DiaryID TEXT PRIMARY KEY, FWSZ TEXT DEFAULT '0');
CREATE TABLE Diary (DiaryID TEXT PRIMARY KEY, Theme TEXT, XinQing TEXT, Weather TEXT, shanchu TEXT DEFAULT '0');
CREATE TABLE WeiJi (WeiJiID TEXT PRIMARY KEY, neirong TEXT, riqi TEXT);
CREATE TABLE xinqing (xinqingID TEXT PRIMARY KEY, xinqingname TEXT, Photos BLOB, moren TEXT DEFAULT '0');
CREATE TABLE tianqi (tianqiID TEXT PRIMARY KEY, tianqiname TEXT, Photos BLOB, moren TEXT DEFAULT '0');

-- Views that the program reads
CREATE VIEW View_AssetsDengJiCX AS SELECT * FROM assetsdengji;
CREATE VIEW View_BudgetCX AS SELECT * FROM budget;
CREATE VIEW VIEW_ALLUsedTaskID AS SELECT TaskID AS taskID FROM TaskDeal;
CREATE VIEW VIEW_ALLUsedXMID AS SELECT xmid FROM task UNION SELECT xmid FROM Target;

-- Rows of a fresh install
INSERT INTO Boss (MiMaXTQ, geyan, denglu, beifenriqi, path, kaijiqidong, zuixiaohua, tianqi, qidongtask, jishifasong,
  shengritiqian, richengtiqian, jieritiqian, caozuo, backupxx, huanying, CloseSave)
  VALUES (3, '', '1', '', '', '0', '0', '0', '0', '10:00', '3', '3', '3', '0', '0', '1', '1');
INSERT INTO VIPxinxi (vipid) VALUES ('0001');
INSERT INTO MenuPath VALUES ('0', '', '');
INSERT INTO DiaryType VALUES ('99', '0');
INSERT INTO duankou VALUES ('01', 'smtp.163.com', '25'), ('02', 'smtp.126.com', '25'), ('03', 'smtp.qq.com', '25'),
  ('04', 'smtp.sina.com', '25'), ('05', 'smtp.sohu.com', '25'), ('06', 'smtp.live.com', '25'), ('99', '', '25');
INSERT INTO DataZD VALUES ('01', '账户类型'), ('02', '收支类型'), ('03', '借还类型'), ('04', '高级问题');
INSERT INTO DataZDMX (mxID, zdID, name, pxzt) VALUES
  ('000001', '01', '现金', '01'), ('000002', '01', '银行卡活期', '02'), ('000003', '01', '银行卡定期', '03'),
  ('000004', '01', '活期存折', '04'), ('000005', '01', '定期存折', '05'), ('000006', '01', '信用卡', '06'),
  ('000007', '02', '收入', '01'), ('000008', '02', '支出', '02'), ('000009', '02', '资产支出', '03'),
  ('000010', '02', '债权', '04'), ('000011', '02', '债务', '05'),
  ('000012', '03', '我向他人借款', '01'), ('000013', '03', '他人向我借款', '02'),
  ('000014', '03', '我向他人还款', '03'), ('000015', '03', '他人向我还款', '04');
INSERT INTO DataSJZDMX (mxID, zdID, name, zdOrder, pxzt) VALUES
  ('000001', '04', '您母亲的姓名是？', 1, '01'), ('000002', '04', '您父亲的姓名是？', 2, '02'),
  ('000003', '04', '您的出生地是？', 3, '03'), ('000004', '04', '您小学的校名是？', 4, '04'),
  ('000005', '04', '您最喜欢的一本书是？', 5, '05');
-- '1' expenses, '2' income; 112-114 and 205-207 are the moves between accounts that UC_Assets leaves out.
INSERT INTO shouzhitype (typeID, typeName) VALUES ('1', '支出'), ('2', '收入'),
  ('112', '转账'), ('113', '存款'), ('114', '取款'), ('205', '转账'), ('206', '存款'), ('207', '取款');
INSERT INTO xinqing VALUES ('0001', '开心', X'89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63F87F9D8124C430AA6154C3F0D50000DC40D610018DBD130000000049454E44AE426082', '1'), ('0002', '平静', X'89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63A8395B43126218D530AA61F86A0000D3ABC5105DC4F0C20000000049454E44AE426082', '1'), ('0003', '难过', X'89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63C859769624C430AA6154C3F0D500004503DF10631A9C510000000049454E44AE426082', '1'),
  ('0004', '生气', X'89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63F89FEC4E126218D530AA61F86A0000A935A9106E3E6A000000000049454E44AE426082', '1'), ('0005', '郁闷', X'89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000144944415478DA635849226018D530AA61F86A00008888FB106FD099A70000000049454E44AE426082', '1');
INSERT INTO tianqi VALUES ('0001', '晴', X'89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63F8BF948124C430AA6154C3F0D5000047CCA410EBBA301A0000000049454E44AE426082', '1'), ('0002', '多云', X'89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000144944415478DA63B84C226018D530AA61F86A000083D7791FF50BD1830000000049454E44AE426082', '1'), ('0003', '阴', X'89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000144944415478DA63682011308C6A18D5307C35000025848010BC6FF1CF0000000049454E44AE426082', '1'),
  ('0004', '雨', X'89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63706BDA42126218D530AA61F86A0000971B7C1076A9107F0000000049454E44AE426082', '1'), ('0005', '雪', X'89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63F8F1E33F49886154C3A886E1AB01003772EF1FFA34A4D30000000049454E44AE426082', '1');
