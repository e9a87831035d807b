-- Stand-in for the maker's remote SQL Server tables, as the program's remote SQL names them
-- (Userinfo, Orderlist, View_OrderEndDate, YQDate, S_UserLog, News, SoftVersion); used by JMPimService.cs.
-- No rows: the stand-in answers unpaid until a test adds orders.
create table Userinfo(Userid integer primary key, Username text, Password text, Gjpassword text, Wenti text,
  Daan text, zsname text, Xingbie text, Hangye text, Diqu text, Shouruqingkuang text, Email text,
  zhuceriqi datetime, Shouji text, qudao text, AlterDate datetime, pID text, EmailYZ text, Nianling text,
  Qqmsn text, Xueli text);
create table Orderlist(olID integer primary key, oldate datetime, olprice decimal, oljhm text, olxlh text,
  oldOver text, vipid integer, pID text, olday integer);
create table YQDate(orderid integer, jhday integer, jhDate datetime, vipid integer, pID text);
create view View_OrderEndDate as
  select olday as jhday, oldate as jhDate, datetime(oldate, '+' || olday || ' days') as endDate, vipid, pID
    from Orderlist where oldOver='1'
  union all
  select jhday, jhDate, datetime(jhDate, '+' || jhday || ' days'), vipid, pID from YQDate;
create table S_UserLog(Username text, pID text, shiyongdate datetime, Vipjibie text, rijipassword text,
  zhishipassword text, xvliehao text);
create table News(nID integer primary key, nTitle text, nDate datetime, nJJ text, bs integer);
create table SoftVersion(pID text, Version text, Url text, svDate datetime);
